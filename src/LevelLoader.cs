/*
 * Uses the saved level to activate one level object and to move the player to its spawn point,
 * then stores the number of Enemy-tagged objects in PlayerPrefs.
 */
using UnityEngine;


public class LevelLoader : MonoBehaviour {
	 public  GameObject[] levelObjects;
	 public  GameObject[] pointsObjects;
	 public  GameObject player;
    private string  current_map;
    private int currentLevel;

	// Use this for initialization
	void Start () {
        currentLevel = PlayerPrefs.GetInt(Utils.CURRENT_LEVEL);
        current_map = PlayerPrefs.GetString(Utils.CURRENT_MAP);

       PlayerPrefs.SetInt(Utils.CURRENT_LEVEL, currentLevel);
        PlayerPrefs.SetString(Utils.CURRENT_MAP, current_map);
		
        levelObjects[currentLevel].SetActive(true);
		player.transform.position = pointsObjects[currentLevel].transform.position;
        // The count runs after activation, so enemies in the chosen level are included, because
        // FindGameObjectsWithTag skips inactive objects.
        GameObject[] em=GameObject.FindGameObjectsWithTag("Enemy");
        PlayerPrefs.SetInt(Utils.Enemy, em.Length);
        

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class UsersCurrency : MonoBehaviour {
	public GUIText dollars;
	public GUIText level;
	public int totalDollars;
	string map_num;
	int dollar;
	
	// Use this for initialization
	void Start () {
		map_num = PlayerPrefs.GetString(Utils.CURRENT_MAP, "Level1");
		// With nothing saved, the player starts with 100, exactly the price of one first-level
		// upgrade.
		totalDollars = PlayerPrefs.GetInt(Utils.TOTAL_DOLLAR, 100);
		dollars.text = "" +totalDollars;
		level.color = Color.red;
		level.text = map_num;
	}
	
	// Update is called once per frame
	void Update () {
		dollars.text = "" +totalDollars;
	}
}

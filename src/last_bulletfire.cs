using UnityEngine;



/// <summary>
/// Holds scene references only; its callbacks do nothing with them.
/// </summary>
public class last_bulletfire : MonoBehaviour {

	public GameObject playerobj;
	public GameObject weaponObj;
    public GameObject EnemyObj;


    // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}

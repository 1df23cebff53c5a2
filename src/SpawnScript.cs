using UnityEngine;

public class SpawnScript : MonoBehaviour {
	public Transform[] SP;
	public GameObject Camera;
	// Use this for initialization
	void Start () {
		// The saved "point" picks the SP entry, defaulting to the first, and must be less than the
		// length of SP.
		int point = PlayerPrefs.GetInt("point", 0);
		transform.position = SP[point].position;
		transform.localEulerAngles = new Vector3(Camera.transform.eulerAngles.x, Camera.transform.eulerAngles.y, Camera.transform.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

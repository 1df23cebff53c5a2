using UnityEngine;

/// <summary>
/// Attached to an object, but its callbacks hold no behaviour.
/// </summary>
public class selectedBar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class MyButtonsTwo : MonoBehaviour {
	
	void Start () {
		
	}
	

	void Update () {
		
	}
}

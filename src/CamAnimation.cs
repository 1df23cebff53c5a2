/*
 * Plays a camera intro clip chosen by the saved level, then deactivates the camera object once
 * playback ends, which Update checks every frame.
 */
using UnityEngine;

public class CamAnimation : MonoBehaviour {
	public AnimationClip[] clip;
	public GameObject animcamera;
	private int currentLevel;
	 private string  current_map;

	// Use this for initialization
	void Start () {
		 current_map = PlayerPrefs.GetString(Utils.CURRENT_MAP);
		currentLevel = PlayerPrefs.GetInt(Utils.CURRENT_LEVEL);
		
		PlayerPrefs.SetString(Utils.CURRENT_MAP, current_map);
		PlayerPrefs.SetInt(Utils.CURRENT_LEVEL, currentLevel);
		    
		animcamera.SetActive(true);
		// A missing level key reads as 0, and the saved level must be below clip.Length.
		animation.Play(clip[currentLevel].name);                             
   }
	private bool animationStopped(){
		if(animation.isPlaying)
		return false;
		return true;
	}
	void Update () {
		if(animationStopped()){
			animcamera.SetActive(false);
		}
	}
} 

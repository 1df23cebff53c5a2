/*
 * Replays this scene at the next level when this GUITexture is tapped or clicked. Each frame it
 * also handles the device Home, Menu and Escape keys.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	
	public Texture normal_texture;
	public Texture selectr_texture;
	
	public GameObject Enabled_panel;
	
	void Start () {
	
	}
	
	void Update () {
		
		if (Input.touchCount > 0){
				for(var i=0;i<Input.touchCount;i++){
					var touch = Input.GetTouch(i);
				// When it makes contact
				if(touch.phase ==  TouchPhase.Began){
					// It will only do anything if it is touching the item on the screen that the script is attatched to
					if (guiTexture.HitTest(touch.position)) {
						guiTexture.texture = selectr_texture;
				}
			}
				if(touch.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest(touch.position)) {
						ActionUp();
					}
					guiTexture.texture = normal_texture;
				}
			}
		}
		
		// GetKey is true on every frame while the key is held, whereas Escape uses GetKeyDown and
		// fires once per press.
		if (Input.GetKey (KeyCode.Home)) {
			Application.Quit ();
		}
		if (Input.GetKey (KeyCode.Menu)) {
			Application.LoadLevel("Home");
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("stageSelect");
		}
		
		
	}
	
	private bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android
            || Application.platform == RuntimePlatform.IPhonePlayer;
    }
	
	void OnMouseEnter(){
	
		if (!IsMobile()) {
			guiTexture.texture = selectr_texture;
		}
	}
	
	void OnMouseExit(){
	
		if (!IsMobile()) {
			guiTexture.texture = normal_texture;
		}
	}
	
	void OnMouseUp () {
	
		if (!IsMobile()) {
			ActionUp();
		}
	}
	
	void ActionUp(){
		
		// Unpauses first, because the time scale carries into the scene that is loaded next.
		Time.timeScale = 1;
		
		int current_level = PlayerPrefs.GetInt (Utils.CURRENT_LEVEL);
		current_level++;


		// A stored 8 becomes 9, is saved, and the same scene reloads to play it. A stored 9
		// becomes 10 and returns to stage select without saving, so the pref stays at 9.
		if (current_level >= 10) {
			
			Application.LoadLevel ("stageSelect");
		}
		else {
			PlayerPrefs.SetInt (Utils.CURRENT_LEVEL, current_level);
			Application.LoadLevel (Application.loadedLevelName);
		}
		
	}
}

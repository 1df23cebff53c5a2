/*
 * Makes a texture button that reloads the current scene when pressed, by touch on iPhone and
 * Android or by mouse elsewhere, and also maps the Home, Menu and Escape keys to quitting or
 * loading other scenes; both the touch and mouse paths end in ActionUp.
 */
using UnityEngine;

public class Restart : MonoBehaviour {
	public Texture normal_texture;
	public Texture selectr_texture;
	public GameObject Enabled_panel;
	// Use this for initialization
	void Start () {
	
	}
	
	
	void Update () {
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					if (guiTexture.HitTest(touch.position))	// position is a Vector3
					{
						guiTexture.texture = selectr_texture;
					}
				}
				if (touch.phase == TouchPhase.Ended)
				{
					if (guiTexture.HitTest(touch.position))	// position is a Vector3
					{
						ActionUp ();
					}
					// Runs for every ended touch, even one released off the button, so a press
					// dragged away restores the normal texture without restarting.
					guiTexture.texture = normal_texture;
				}
				
			}
		}
		
		if(Input.GetKey(KeyCode.Home))
			Application.Quit();
		
		if(Input.GetKey(KeyCode.Menu))
			Application.LoadLevel("Home");
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("stageSelect");
		
	}
	
	bool IsMobile()
	{
		return (Application.platform == RuntimePlatform.IPhonePlayer  ||
                Application.platform == RuntimePlatform.Android );
	}
	void OnMouseEnter()
	{
		if(!IsMobile())
			guiTexture.texture = selectr_texture;
	}
	
	void OnMouseExit () {
		if(!IsMobile())
			guiTexture.texture = normal_texture;
	}
	
	void OnMouseUp()
	{
		if(!IsMobile())
			ActionUp();
	}
	
	void ActionUp()
	{
		// Time.timeScale is global and survives a scene load, so it is set back to normal speed
		// first; a scene reloaded while it was 0 would stay frozen.
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevelName);
		
		
	}
}

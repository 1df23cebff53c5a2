/*
 * Runs a menu button whose role is set by btns. The setting role shows the settings panel, and the
 * back role loads the Home scene. Touches, and mouse events on non-mobile platforms, swap between
 * the normal and selected textures and call ActionUp on release over the button. Start also plays
 * background music.
 */
using UnityEngine;

public class GameSetting : MonoBehaviour {
    public Texture normal_texture, selectr_texture;
    public GameObject Settingpanel;
	public  UIBtn btns;
	public AudioSource bgSound ;
	public AudioSource buttonclick ;

	// Use this for initialization
	void Start () {
		// Music and Sound default to 1 here, so both play until a 0 has been saved.
		int music = PlayerPrefs.GetInt(Utils.Music,1);
		if(music == 1){
			bgSound.Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0)
		{
			
			for(int i=0;i<Input.touchCount;i++)
			{
				Touch mytouch;
				mytouch = Input.GetTouch(i);
				
				if(mytouch.phase==TouchPhase.Began )
				{
					if (guiTexture.HitTest(mytouch.position))
					{
						guiTexture.texture = selectr_texture;
						int sound = PlayerPrefs.GetInt(Utils.Sound,1);
						if(sound == 1){
							buttonclick.Play ();
							
						}
						
					}
				}
				
				if(mytouch.phase==TouchPhase.Ended) {
					
					if(guiTexture.HitTest(mytouch.position))
					{
						
						ActionUp();
					}
					// The texture resets on every release, even one outside the button, so a press
					// dragged off the button does not stay highlighted.
					guiTexture.texture = normal_texture;
				}
			}
		}
		if(Input.GetKey(KeyCode.Home)){
			Application.Quit() ;
		}
		if(Input.GetKey(KeyCode.Menu)){
			Application.LoadLevel("Home");
		}
		// Here Escape quits the application instead of returning to Home.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.Quit();
		}
	}
	bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android
			|| Application.platform == RuntimePlatform.IPhonePlayer;
		   
	}
	void OnMouseEnter()
	{if (!IsMobile())
	    {guiTexture.texture = selectr_texture;
	   
	    }
	  
	}
	void OnMouseExit()
	{ if (!IsMobile())
	     {guiTexture.texture = normal_texture;
	  
	    }
	}
	void OnMouseUp()
	{ if (!IsMobile())
	    {ActionUp();
		
	    }
	}
	void ActionUp()
	{
	
		switch(btns)
		{
	case UIBtn.setting :
		{
			Settingpanel.SetActive(true);
		}
			break;
			
			
	case UIBtn.back :
		{
			Application.LoadLevel("Home");
			Settingpanel.SetActive(false);
		}
			break;
			
		
		}
		
		
	}
	public enum  UIBtn{
		setting,back	
	}
}

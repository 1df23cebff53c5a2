/*
 * A touch released over this button's GUI texture, or a mouse click on non-mobile platforms, saves
 * the button's map and level to PlayerPrefs and loads that map's scene if the level is unlocked. A
 * touch beginning over it, or the mouse entering it, plays a click. Update also handles device
 * keys: Home quits, and Menu or Escape returns to the Home scene.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameBtns : MonoBehaviour {
	public Texture2D normal_texture, selectr_texture;
    public AudioSource buttonClick;
    public GameObject loadingWindow;
    public  string  current_map ;
    public int levelNum;
    
    
    static  Dictionary<string,int>  cd;
    
   
 	
    private void playSound(){
        // GetInt returns 0 for a missing key, so the click stays silent until Sound has been saved
        // as 1.
        if (PlayerPrefs.GetInt(Utils.Sound) == 1) {
            buttonClick.Play();
            }
        }
	// Use this for initialization
	void Start () {
        // Because Start saves these values, PlayerPrefs already hold a map and level before any
        // button is pressed.
        PlayerPrefs.SetString(Utils.CURRENT_MAP, current_map);
         PlayerPrefs.SetInt(Utils.CURRENT_LEVEL,levelNum);
	}
	// Update is called once per frame
        void Update() {
	
		if(Input.touchCount>0)
		{
			
			// Began and Ended are tested separately, so releasing over the button calls ActionUp
			// even if the touch began elsewhere.
			for(int i=0;i<Input.touchCount;i++)
			{
				Touch mytouch;
				mytouch = Input.GetTouch(i);
				
				if(mytouch.phase==TouchPhase.Began )
				{
					if (guiTexture.HitTest(mytouch.position))
                    {
                        playSound();
					}
				}
			
				if(mytouch.phase==TouchPhase.Ended)
				{
					if (guiTexture.HitTest(mytouch.position))
                    {
								
						ActionUp();
						}
				}
			}
		}
            
        if(Input.GetKey(KeyCode.Home)){
             Application.Quit() ;
         }
         if(Input.GetKey(KeyCode.Menu)){
             Application.LoadLevel("Home");
         }
         if(Input.GetKeyDown(KeyCode.Escape)){
             Application.LoadLevel("Home");
        }
    }
	void OnMouseEnter()
	{
       if (!IsMobile()){
            playSound();
        }
	
	}
	void OnMouseExit()
	{if (!IsMobile())
		{
			}
	}
	void OnMouseUp()
	{if(!IsMobile())
		{ActionUp();
		}
	}
    bool IsMobile()
    {
        // Android and iOS count as mobile, so the mouse handlers run on every other platform.
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }
    void showAds(){
        if (IsMobile()){
        }

    }
	void ActionUp()
	{
        // The prefs are written before the unlock check, so a locked level still becomes the saved
        // map and level.
        PlayerPrefs.SetString(Utils.CURRENT_MAP,current_map);
        PlayerPrefs.SetInt(Utils.CURRENT_LEVEL, levelNum);
        // A map name that matches none of the three cases still writes the prefs but loads
        // nothing.
        switch (current_map)
        {


            case "Level1":

                int level1 = PlayerPrefs.GetInt(Utils.Unlock_level1);
                // The unlock value is the highest playable level: with Unlock_level1 = 2, levels 0
                // to 2 load. A locked level still plays the click on touch begin.
                if (levelNum <= level1)
                {
                    showLoading();
                    // The scene name is the map string just saved, so current_map must match a
                    // scene name.
                    Application.LoadLevel(PlayerPrefs.GetString(Utils.CURRENT_MAP));
                }
                break;
            case "Level2":
                int level2 = PlayerPrefs.GetInt(Utils.Unlock_level2);
                if (levelNum <= level2)
                {
                    showLoading();

                    Application.LoadLevel(PlayerPrefs.GetString(Utils.CURRENT_MAP));
                }
                break;
            case "Level3":
                int level3 = PlayerPrefs.GetInt(Utils.Unlock_level3);
                if (levelNum <= level3)
                {
                    showLoading();

                    Application.LoadLevel(PlayerPrefs.GetString(Utils.CURRENT_MAP));
                }
                break;
        }
    }
    private void showLoading() {

        loadingWindow.transform.position = new Vector3(0.5f,
                                                        0.5f,
                                                        150);
    
        
    }
}

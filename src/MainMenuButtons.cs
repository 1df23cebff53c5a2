/*
 * Turns taps and clicks on a menu element into the menu action chosen by the inspector value of
 * btns. On a device, Update hit-tests each touch against this object's GUITexture. A touch that
 * begins over the element plays the click sound, and one that ends over it runs ActionUp; on other
 * platforms the mouse callbacks do the same. ActionUp switches on btns to load a scene, open a
 * store page in the browser, or show or hide windowOwned. The current map and level are shared
 * with other scenes through PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButtons : MonoBehaviour {
	
	public enum HomeUIBtn
	{
		Play,
		StartGame,
		BackToHome,
		More,
		Like,
		SwitchMenuLeft,
		SwitchMenuRight,
		Switch,
		SlideIn,
		SlideOutLeft,
		SlideOutRight,
        LeaderBoard,
        Achivements,
        SetActive,
        SetNotActive
	}
	
	public Texture2D normal_texture;
	public Texture2D selectr_texture;

	public AudioSource buttonClick;
	public GameObject windowOwned;
	public GameObject otherWindow;

	public GameObject loadingWindow;

	private string current_map;
	private int levelNum;
	
	/// <summary>
	/// Picks which branch ActionUp takes; each button in the scene sets its own value in the
	/// inspector.
	/// </summary>
	public HomeUIBtn btns = HomeUIBtn.Play;
	
	void Start () {

		// Falls back to "Level1" and 0 when these keys have never been saved.
		current_map = PlayerPrefs.GetString (Utils.CURRENT_MAP, "Level1");
		levelNum = PlayerPrefs.GetInt (Utils.CURRENT_LEVEL, 0);
	
	}
	
	void Update () {

		if (Input.touchCount > 0){
			for(var i=0;i<Input.touchCount;i++){
				var touch = Input.GetTouch(i);
				// When it makes contact
				if(touch.phase ==  TouchPhase.Began){
					// HitTest takes screen coordinates, which is what touch.position holds, so no
					// conversion is needed.
					if (guiTexture.HitTest(touch.position)) {
						playSound();
					}
				}
				if(touch.phase ==  TouchPhase.Ended){
					if (guiTexture.HitTest(touch.position)) {
						ActionUp();
					}
				}
			}
		}
	}
	
	void OnMouseEnter () {
        // Mouse callbacks are skipped on devices so that a touch is handled only by the loop in
        // Update.
        if (!IsMobile())
        {
			playSound();
        }
	}
	
	void OnMouseExit () {
		if (!IsMobile())
        {
        }
	}
	
	void OnMouseUp () {
        if (!IsMobile())
        {
		    ActionUp ();
        }
	}

    private bool IsMobile()
    {
        // Android and iOS count as mobile here. Every other platform takes the mouse path.
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }

	void showAds(){
		if (IsMobile()) {
			GameObject.Find ("admobPrefab").SendMessage ("interstitial_show");
		}
	}
	
	void playSound(){
		// The sound pref must be exactly 1. A key that was never set reads as 0, so sound stays
		// off until the pref is saved as 1.
		if (PlayerPrefs.GetInt (Utils.Sound) == 1) {
			buttonClick.Play ();
		}
	}
	
	void ActionUp(){ 
		
		current_map = PlayerPrefs.GetString (Utils.CURRENT_MAP);
		levelNum = PlayerPrefs.GetInt (Utils.CURRENT_LEVEL);

		PlayerPrefs.SetString (Utils.CURRENT_MAP, current_map);
		PlayerPrefs.SetInt (Utils.CURRENT_LEVEL, levelNum);

		// Cases with an empty body do nothing beyond the PlayerPrefs writes above.
		switch(btns){
			case HomeUIBtn.Play:
				playSound();
				break;
                
			case HomeUIBtn.More:
			    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
				break;
			
			case HomeUIBtn.Like:
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.commando.snipper.shooting");
				break;
                
			case HomeUIBtn.SwitchMenuLeft:
				break;
                
			case HomeUIBtn.SwitchMenuRight:
				break;
                
			case HomeUIBtn.Switch:
				// Time scale is global and carries across scene loads, so it is reset here in case
				// this menu was reached while paused.
				Time.timeScale = 1;
				// The loading window is moved into view before LoadLevel so it is on screen while
				// the next scene loads.
				showLoading();
				Application.LoadLevel("selectWeapon");
				playSound();
				break;
                
			case HomeUIBtn.SlideIn:
				break;
                
			case HomeUIBtn.SlideOutLeft:
				break;
				
			case HomeUIBtn.SlideOutRight:
				break;
			
			case HomeUIBtn.StartGame:
                Time.timeScale = 1;
				Application.LoadLevel ("stageSelect");
				break;
			
			case HomeUIBtn.BackToHome:
				showLoading();
				Application.LoadLevel ("Home");
				break;
				
			case HomeUIBtn.LeaderBoard:
                break;
				
			case HomeUIBtn.Achivements:
                break;

            case HomeUIBtn.SetActive:
                // windowOwned must be assigned in the inspector for this case and the next one.
                windowOwned.SetActive(true);
                break;

            case HomeUIBtn.SetNotActive:
                windowOwned.SetActive(false);
                break;
                
		}
		
	}
	IEnumerator showAsyncLoading(){

		iTween.MoveTo(loadingWindow,iTween.Hash("position",new Vector3(0.5f,0.5f,5f),"time",0.5f));
		yield return new WaitForSeconds(0.5f);
	}

	void showLoading(){
		// For a GUITexture, x and y are viewport coordinates, so 0.5 and 0.5 centre it on screen,
		// and z orders it among the other GUI elements.
		loadingWindow.transform.position = new Vector3 (0.5f, 0.5f,15f);
	}

}

/*
 * Drives one of four upgrade tabs, A to D, on an upgrade screen. Each tab reads its own stored
 * upgrade level from PlayerPrefs and passes it to the UpgradeBtn component on the object named
 * "upgradeBtn". Start only restores that tab's bar picture and index. ActionUp, run on touch
 * release or mouse up, also sets the section label, the price text and btnNumber. While a finger
 * is down, the touch path swaps in the selected texture, and the mouse path does the same on
 * hover.
 */
using UnityEngine;

public class MyButtons : MonoBehaviour {
	
	
	public enum UpgradeBtns
	{
		A,B,C,D
	};
	
	public Texture normal_texture;
	public Texture selectr_texture;
	
	public GUITexture UpgradeSection_bar;
	public GUITexture SelectedBar;
	
	private GUIText text;
	
	/// <summary>
	/// Set per instance in the inspector: A reads the critical level, B rate of fire, C reload and
	/// D scope sway.
	/// </summary>
	public UpgradeBtns btns= UpgradeBtns.A;
	
	/// <summary>
	/// These four fields only hold the last level read by ActionUp for their tab.
	/// </summary>
	private int sswaybar=0;
	private int reloadbar=0;
	private int criticalbar=0;
	private int rofbar=0;
	
	void Start () {
		GameObject upgradeButton= GameObject.Find("upgradeBtn");
		UpgradeBtn upbtn= upgradeButton.GetComponent<UpgradeBtn>();
		
		// Missing keys read as 0, so on a fresh save every tab starts at the first bar texture.
		int critical=PlayerPrefs.GetInt(Utils.CRITICAL_BAR);
		int rof=PlayerPrefs.GetInt(Utils.RateOfFire_BAR);
		int reload=PlayerPrefs.GetInt(Utils.RELOAD_BAR);
		int ssway=PlayerPrefs.GetInt(Utils.SSWAY_BAR);
		
		switch(btns){
			case UpgradeBtns.A:
				upbtn.index=critical;
				// The stored level is used directly as an index into upbtn.bar, so it must be less
				// than that array's length.
				SelectedBar.guiTexture.texture=upbtn.bar[critical];
				break;
			case UpgradeBtns.B:
				upbtn.index=rof;
				SelectedBar.guiTexture.texture=upbtn.bar[rof];
				break;

			case UpgradeBtns.C:
				upbtn.index=reload;
				SelectedBar.guiTexture.texture=upbtn.bar[reload];
				break;
			case UpgradeBtns.D:
				upbtn.index=ssway;
				SelectedBar.guiTexture.texture=upbtn.bar[ssway];
				break;
		}
	}
	
	void Update () {
				
		
		if (Input.touchCount > 0){
				for(var i=0;i<Input.touchCount;i++){
					var touch = Input.GetTouch(i);
				// When it makes contact
				if(touch.phase ==  TouchPhase.Began){
					// It will only do anything if it is touching the item on the screen that the script is attatched to
					if (guiTexture.HitTest(touch.position)) {
						// The highlight is applied when the touch starts, so the tab looks pressed
						// until the finger lifts.
						guiTexture.texture = selectr_texture;
				}
			}
				if(touch.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest(touch.position)) {
						ActionUp();
					}
					// This runs for every ended touch, even one that lifts off the tab, so a
					// finger that slides away still clears the highlight.
					guiTexture.texture = normal_texture;
				}
			}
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
		
		// Both objects are looked up by name on each press, so the scene must contain them under
		// exactly these names.
		GameObject upgradeButton = GameObject.Find("upgradeBtn");
		UpgradeBtn upbtn = upgradeButton.GetComponent<UpgradeBtn>();
		GUIText dollarText = GameObject.Find("dollar_text").guiText;
		
		switch(btns){
			case UpgradeBtns.A:
				
				criticalbar=PlayerPrefs.GetInt(Utils.CRITICAL_BAR);
				upbtn.index=criticalbar;
			 	text=GameObject.Find("LableOfUpgradeSection").guiText;
				text.text="Critical";
				
				// The price doubles with each level. Level 0 shows 100, 1 shows 200, 2 shows 400
				// and 3 shows 800. Levels 4 and 5 show 0, and any other value leaves the previous
				// text in place.
				switch(criticalbar){
					case 0:
						dollarText.text="100";
						break;
					case 1:
						dollarText.text="200";
						break;
					case 2:
						dollarText.text="400";
						break;
					case 3:
						dollarText.text="800";
						break;
					case 4:
						dollarText.text="0";
						break;
					case 5:
						dollarText.text="0";
						break;
				}
				
				// The section bar and the tab's own bar both show the picture for the same level.
				UpgradeSection_bar.guiTexture.texture=upbtn.bar[criticalbar];
				SelectedBar.guiTexture.texture=upbtn.bar[criticalbar];
				// Records which tab was pressed last, from 0 for A up to 3 for D.
				upbtn.btnNumber=0;
				
				break;
			case UpgradeBtns.B:

				rofbar=PlayerPrefs.GetInt(Utils.RateOfFire_BAR);
				upbtn.index=rofbar;
			 	text=GameObject.Find("LableOfUpgradeSection").guiText;
				text.text="Rate of Fire";
				switch(rofbar){
					case 0:
						dollarText.text="100";
						break;
					case 1:
						dollarText.text="200";
						break;
					case 2:
						dollarText.text="400";
						break;
					case 3:
						dollarText.text="800";
						break;
					case 4:
						dollarText.text="0";
						break;
					case 5:
						dollarText.text="0";
						break;
				}
				
				UpgradeSection_bar.guiTexture.texture=upbtn.bar[rofbar];
				SelectedBar.guiTexture.texture=upbtn.bar[rofbar];
				upbtn.btnNumber=1;
				
				break;
			case UpgradeBtns.C:
					
				reloadbar=PlayerPrefs.GetInt(Utils.RELOAD_BAR);
				upbtn.index=reloadbar;
				text=GameObject.Find("LableOfUpgradeSection").guiText;
				
				switch(reloadbar){
					case 0:
						dollarText.text="100";
						break;
					case 1:
						dollarText.text="200";
						break;
					case 2:
						dollarText.text="400";
						break;
					case 3:
						dollarText.text="800";
						break;
					case 4:
						dollarText.text="0";
						break;
					case 5:
						dollarText.text="0";
						break;
				}
				
				// Here the label is set after the price rather than before it; the result on
				// screen is the same.
				text.text="Reload";
				
				UpgradeSection_bar.guiTexture.texture=upbtn.bar[reloadbar];
				SelectedBar.guiTexture.texture=upbtn.bar[reloadbar];
				upbtn.btnNumber=2;
				
				break;
			case UpgradeBtns.D:
			 	sswaybar=PlayerPrefs.GetInt(Utils.SSWAY_BAR);
				upbtn.index=sswaybar;
			 	text=GameObject.Find("LableOfUpgradeSection").guiText;
				text.text="Scope Sway";
				switch(sswaybar){
					case 0:
						dollarText.text="100";
						break;
					case 1:
						dollarText.text="200";
						break;
					case 2:
						dollarText.text="400";
						break;
					case 3:
						dollarText.text="800";
						break;
					case 4:
						dollarText.text="0";
						break;
					case 5:
						dollarText.text="0";
						break;
				}
				
				
				
				UpgradeSection_bar.guiTexture.texture=upbtn.bar[sswaybar];
				SelectedBar.guiTexture.texture=upbtn.bar[sswaybar];
				upbtn.btnNumber=3;
				
				break;
		}
	}
}

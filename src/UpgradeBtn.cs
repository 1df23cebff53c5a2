/*
 * One upgrade button per stat, chosen by btnNumber (0 Critical, 1 Rate of Fire, 2 Reload, 3 Scope
 * Sway), buys the next level of that stat with the player's dollars. Each stat's level lives in
 * PlayerPrefs as an index into bar, whose textures draw the level meters. Start shows the saved
 * levels, and ActionUp, reached by touch or mouse release, checks the price, raises the level,
 * spends the money and saves both values. The money is the totalDollars field of the UsersCurrency
 * component on the object named GBUI, which redraws its own label each frame.
 */
using UnityEngine;

public class UpgradeBtn : MonoBehaviour {
	public Texture normal_texture;
	public Texture selectr_texture;
	public GUITexture UpgradeSection_bar;
	/// <summary>
	/// Meter textures indexed by stat level; a purchase can raise a level to 4, so this needs at
	/// least five entries, and Start indexes it with whatever level is stored.
	/// </summary>
	public Texture[] bar;
	public GUITexture criticalBar;	//Bar for Critical
	public GUITexture rateOfFire;	//Bar for Rate of Fire
	public GUITexture reload;		//Bar for Reload
	public GUITexture scoreAway;	//Bar for Scope Sway
	GUIText text;
	public int btnNumber;		/**Purpose of btnNumber is to get which type of bar is clicked*/
	int critical_index;			//index of critical bar
	int rof_index;				//index of rate of fire bar
	int reload_index;			//index of reload bar
	int ssway_index;			//index of scope sway bar
	/// <summary>
	/// Working copy of the level of the stat last clicked, reloaded from PlayerPrefs on every
	/// ActionUp, so any Inspector value is overwritten.
	/// </summary>
	public int index;			
	
	// Use this for initialization
	void Start () {
		
		/*For Critical Index*/
		GUIText dollars = GameObject.Find("dollar_text").guiText;
		// GetInt without a default returns 0 for a key never saved, so a new player starts every
		// stat at level 0.
		critical_index = PlayerPrefs.GetInt(Utils.CRITICAL_BAR);
		criticalBar.guiTexture.texture = bar[critical_index];
		// Shows the price of the next Critical level: 100, 200, 400 and 800 for levels 0 to 3, and
		// 0 at level 4 or 5, where nothing more can be bought. The price label starts out for
		// Critical only.
		switch(critical_index) {
		case 0:
			dollars.text = "100";
			break;
		case 1:
			dollars.text = "200";
			break;
		case 2:
			dollars.text = "400";
			break;
		case 3:
			dollars.text = "800";
			break;
		case 4:
			dollars.text = "0";
			break;
		case 5:
			dollars.text = "0";
			break;
		}
		
		/*For Rate of Fire Index*/
		rof_index = PlayerPrefs.GetInt(Utils.RateOfFire_BAR);
		rateOfFire.guiTexture.texture = bar[rof_index];
		
		/*For Scope Sway Index*/
		ssway_index = PlayerPrefs.GetInt(Utils.SSWAY_BAR);
		scoreAway.guiTexture.texture = bar[ssway_index];
		
		/*For Reload Index*/
		reload_index = PlayerPrefs.GetInt(Utils.RELOAD_BAR);
		reload.guiTexture.texture = bar[reload_index];
		
		// The shared preview meter starts with the Critical meter's texture, matching the price
		// shown above.
		UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
		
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
					// Reset for every ended touch, even one released off the button, so a press
					// dragged away restores the normal look without buying.
					guiTexture.texture = normal_texture;
				}
				
			}
		}
	}
	
	/// <summary>
	/// iPhone and Android count as mobile; there the mouse handlers below do nothing and only the
	/// touch loop in Update reacts.
	/// </summary>
	bool IsMobile()
	{
		return (Application.platform == RuntimePlatform.IPhonePlayer  ||
                Application.platform == RuntimePlatform.Android);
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
		// Looks up the currency holder and both labels by object name on every click;
		// GameObject.Find returns null for a missing name, so ActionUp throws if GBUI, dollar_text
		// or LableOfUpgradeSection is absent.
		GameObject obj = GameObject.Find("GBUI");
		UsersCurrency currencyScript = obj.GetComponent<UsersCurrency>();				//For Currency
		GUIText dollars = GameObject.Find("dollar_text").guiText;
		text = GameObject.Find("LableOfUpgradeSection").guiText;
		
		/*To update Critical Bar and its price*/
		if(btnNumber==0) {
			// Each stat's block follows the same steps: read the saved level, and if the balance
			// covers the price for that level (100 at 0, doubling to 800 at 3), raise the level by
			// one, update the stat meter and the preview, subtract the price, show the next price,
			// and save both the level and the remaining dollars. For example, with 250 dollars at
			// level 1: 250 >= 200, so the level becomes 2, 50 dollars remain and the label shows
			// 400.
			index = PlayerPrefs.GetInt(Utils.CRITICAL_BAR);
			switch(index) {
			case 0:
				// When the balance is below the price nothing changes, not even the heading text
				// or the price shown.
				if(index == 0 && currencyScript.totalDollars >= 100) {
					index+=1;
					text.text = "Critical";
					criticalBar.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
					currencyScript.totalDollars -= 100;
					dollars.text = "200";
					// Both prefs are written together so the saved level and the saved balance
					// stay in step; UsersCurrency reads TOTAL_DOLLAR when it starts.
					PlayerPrefs.SetInt(Utils.CRITICAL_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 1:
				if(index == 1 && currencyScript.totalDollars >= 200) {
					index+=1;
					text.text = "Critical";
					criticalBar.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
					currencyScript.totalDollars -= 200;
					dollars.text = "400";
					PlayerPrefs.SetInt(Utils.CRITICAL_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					
				}
				break;
			case 2:
				if(index == 2 && currencyScript.totalDollars >= 400) {
					index+=1;
					text.text = "Critical";
					criticalBar.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
					currencyScript.totalDollars -= 400;
					dollars.text = "800";
					PlayerPrefs.SetInt(Utils.CRITICAL_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 3:
				if(index == 3 && currencyScript.totalDollars >= 800) {
					index+=1;
					text.text = "Critical";
					criticalBar.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
					currencyScript.totalDollars -= 800;
					// Level 4 is the last one sold, so the price label is emptied.
					dollars.text = "";
					PlayerPrefs.SetInt(Utils.CRITICAL_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				
				break;
			// Levels 4 and 5 are past the last purchase, so a click only clears the price; any
			// other stored level matches no case and the click does nothing.
			case 4:
				dollars.text = "";
				break;
			case 5:
				dollars.text = "";
				break;
			}
		}
		
		/*To update Rate of Fire Bar and its price*/
		if(btnNumber==1) {
			// Same steps as Critical, using the rate-of-fire key, the rateOfFire meter and the
			// heading Rate of Fire.
			index = PlayerPrefs.GetInt(Utils.RateOfFire_BAR);
			switch(index) {
			case 0:
				if(index == 0 && currencyScript.totalDollars >= 100) {
					index+=1;
					text.text = "Rate of Fire";
					rateOfFire.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = rateOfFire.guiTexture.texture;
					currencyScript.totalDollars -= 100;
					dollars.text = "200";
					PlayerPrefs.SetInt(Utils.RateOfFire_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 1:
				if(index == 1 && currencyScript.totalDollars >= 200) {
					index+=1;
					text.text = "Rate of Fire";
					rateOfFire.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = rateOfFire.guiTexture.texture;
					currencyScript.totalDollars -= 200;
					dollars.text = "400";
					PlayerPrefs.SetInt(Utils.RateOfFire_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 2:
				if(index == 2 && currencyScript.totalDollars >= 400) {
					index+=1;
					currencyScript.totalDollars -= 400;
					text.text = "Rate of Fire";
					rateOfFire.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = rateOfFire.guiTexture.texture;
					dollars.text = "800";
					PlayerPrefs.SetInt(Utils.RateOfFire_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 3:
				if(index == 3 && currencyScript.totalDollars >= 800) {
					index+=1;
					currencyScript.totalDollars -= 800;
					text.text = "Rate of Fire";
					rateOfFire.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = rateOfFire.guiTexture.texture;
					dollars.text = "";
					PlayerPrefs.SetInt(Utils.RateOfFire_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 4:
				dollars.text = "";
				break;
			case 5:
				dollars.text = "";
				break;
			}
		}
		
		/*To update Reload Bar and its price*/
		if(btnNumber==2) {
			// Same steps for Reload; some cases save the balance before the level, which changes
			// nothing because both writes happen before ActionUp returns.
			index = PlayerPrefs.GetInt(Utils.RELOAD_BAR);
			switch(index) {
			case 0:
				if(index == 0 && currencyScript.totalDollars >= 100) {
					index+=1;
					text.text = "Reload";
					reload.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = reload.guiTexture.texture;
					currencyScript.totalDollars -= 100;
					dollars.text = "200";
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					PlayerPrefs.SetInt(Utils.RELOAD_BAR, index);
				}
				break;
			case 1:
				if(index == 1 && currencyScript.totalDollars >= 200) {
					index+=1;
					text.text = "Reload";
					reload.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = reload.guiTexture.texture;
					currencyScript.totalDollars -= 200;
					dollars.text = "400";
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					PlayerPrefs.SetInt(Utils.RELOAD_BAR, index);
				}
				break;
			case 2:
				if(index == 2 && currencyScript.totalDollars >= 400) {
					index+=1;
					currencyScript.totalDollars -= 400;
					text.text = "Reload";
					reload.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = reload.guiTexture.texture;
					PlayerPrefs.SetInt(Utils.RELOAD_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					dollars.text = "800";
				}
				break;
			case 3:
				if(index == 3 && currencyScript.totalDollars >= 800) {
					index+=1;
					currencyScript.totalDollars -= 800;
					text.text = "Reload";
					reload.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = reload.guiTexture.texture;
					PlayerPrefs.SetInt(Utils.RELOAD_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					dollars.text = "";
				}
				break;
			case 4:
				dollars.text = "";
				break;
			case 5:
				dollars.text = "";
				break;
			}
		}
		
		/*To update Scope Sway Bar and its price*/
		if(btnNumber==3) {
			// Same steps for Scope Sway, stored under SSWAY_BAR and drawn on the scoreAway meter.
			index = PlayerPrefs.GetInt(Utils.SSWAY_BAR);
			switch(index) {
			case 0:
				if(index == 0 && currencyScript.totalDollars >= 100) {
					index+=1;
					currencyScript.totalDollars -= 100;
					text.text = "Scope Sway";
					scoreAway.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = scoreAway.guiTexture.texture;
					dollars.text = "200";
					PlayerPrefs.SetInt(Utils.SSWAY_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 1:
				if(index == 1 && currencyScript.totalDollars >= 200) {
					index+=1;
					currencyScript.totalDollars -= 200;
					text.text = "Scope Sway";
					scoreAway.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = scoreAway.guiTexture.texture;
					PlayerPrefs.SetInt(Utils.SSWAY_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					dollars.text = "400";
				}
				break;
			case 2:
				if(index == 2 && currencyScript.totalDollars >= 400) {
					index+=1;
					currencyScript.totalDollars -= 400;
					text.text = "Scope Sway";
					scoreAway.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = scoreAway.guiTexture.texture;
					dollars.text = "800";
					PlayerPrefs.SetInt(Utils.SSWAY_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
					
				}
				break;
			case 3:
				if(index == 3 && currencyScript.totalDollars >= 800) {
					index+=1;
					currencyScript.totalDollars -= 800;
					text.text = "Scope Sway";
					scoreAway.guiTexture.texture = bar[index];
					UpgradeSection_bar.guiTexture.texture = scoreAway.guiTexture.texture;
					dollars.text = "";
					PlayerPrefs.SetInt(Utils.SSWAY_BAR, index);
					PlayerPrefs.SetInt(Utils.TOTAL_DOLLAR, currencyScript.totalDollars);
				}
				break;
			case 4:
				dollars.text = "";
				break;
			case 5:
				dollars.text = "";
				break;
			}
		}
	}
}

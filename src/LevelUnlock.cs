using UnityEngine;

/// <summary>
/// Level grid for the current map: ten blocks with indices 0 to 9. levelslocked needs ten entries.
/// texture[0] is the locked look and texture[1] the unlocked one.
/// </summary>
public class LevelUnlock : MonoBehaviour {

	
	public string Currentlevel; 		
	public GameObject[] levelslocked;
	public Texture2D[] texture;			
	GameObject[] levelName;				//The labels found in Start, kept because a hidden label can no longer be found by tag.
	
	// Use this for initialization
	void Start () {
		
		// A value other than "Level1", "Level2" or "Level3" matches no case, so every block keeps
		// its scene state.
		Currentlevel = PlayerPrefs.GetString (Utils.CURRENT_MAP);	//Retrieve the latest memory of the last 'level' played.
		
		// levelName[i] is treated as the label of levelslocked[i], so at least ten objects tagged
		// "Text" must be found, in the same order as levelslocked.
		levelName = GameObject.FindGameObjectsWithTag ("Text");	//Refers to each individual 'level block'.
		
		switch(Currentlevel)
		{

			case "Level1":
			
				// Saved progress is the highest unlocked block index, clamped to 9 to stay within
				// the ten blocks. Example: 4 unlocks 0 to 4 and locks 5 to 9; 12 becomes 9 and
				// unlocks everything.
				int level1 = PlayerPrefs.GetInt(Utils.Unlock_level1, 0);						//Load last 'Unlock_level1', otherwise start at 0 'level block'.
			
				if(level1>=9)
				{
					level1 = 9;
				}
				//Unlock existing level blocks...	Unlock stuff over boundary of 'level1'
				for(int x = level1; x>=0; x--)
				{
					levelslocked[x].GetComponent<GameBtns>().enabled = true;						//LevelSelect scripts gets enables
					// levelNum is set on locked and unlocked blocks alike, so every button carries
					// its own index whether it is enabled or not.
					levelslocked[x].GetComponent<GameBtns>().levelNum = x;							//If Previous session level is retrieved: eg.level1 = 4 then levelNum = 0,1,2,3,4...
					levelslocked[x].guiTexture.texture = texture[1];								//Unlocked level texture
					levelName[x].SetActive(true);													//Each 'level Name' get unlocked as well		
				}
				
				//Lock other level blocks...		Lock stuff editing the inData over boundary of 'level1'
				for(int y = (level1 + 1); y < 10; y++){												//We want all unnecessary 'level block' to be locked, and not accessed by the player.
					// Starts one past the last unlocked block. With progress at 9 this loop does
					// not run and nothing is locked.
					levelslocked[y].GetComponent<GameBtns>().enabled = false;						//If Previous session level is retreived: eg.level1 = 4, then limit y to start from y = 5...
					levelslocked[y].GetComponent<GameBtns>().levelNum = y;							//According to the last level examples above, this script will start the next 'level block' 
					levelslocked[y].guiTexture.texture = texture[0];								//from 5-> 6 -> 7 -> 8 -> 9. 	*lock this index only.
					levelName[y].SetActive(false);													//Each 'level Name' get locked as well
				}
				break;
				
			
			case "Level2":
				
				// Same rule as Level1, using this map's own progress key. The lock loop runs first
				// here, but the ranges 0 to n and n+1 to 9 never overlap, so the order changes
				// nothing.
				int level2 = PlayerPrefs.GetInt(Utils.Unlock_level2, 0);						//Load last 'Unlock_level2', otherwise start at 0 'level block'.
				
				if(level2>=9)
				{
					level2 = 9;
				}
				
				
				//Lock other level blocks...		Lock stuff editing the inData over boundary of 'level1'
				for(int y = (level2 + 1); y < 10; y++){												//We want all unnecessary 'level block' to be locked, and not accessed by the player.
					levelslocked[y].GetComponent<GameBtns>().enabled = false;						//If Previous session level is retreived: eg.level2 = 4, then limit y to start from y = 5...
					levelslocked[y].GetComponent<GameBtns>().levelNum = y;							//According to the last level examples above, this script will start the next 'level block' 
					levelslocked[y].guiTexture.texture = texture[0];								//from 5-> 6 -> 7 -> 8 -> 9. 	*lock this index only.
					levelName[y].SetActive(false);													//Each 'level Name' get locked as well
				}
				
				//Unlock existing level blocks...	Unlock stuff over boundary of 'level1'
				for(int x = level2; x>=0; x--)
				{
					levelslocked[x].GetComponent<GameBtns>().enabled = true;						//LevelSelect scripts gets enabled
					levelslocked[x].GetComponent<GameBtns>().levelNum = x;							//If Previous session level is retrieved: eg.level1 = 4 then levelNum = 0,1,2,3,4...
					levelslocked[x].guiTexture.texture = texture[1];								//Unlocked level textures
					levelName[x].SetActive(true);													//Each 'level Name' get unlocked as well		
				}
				break;
				
				
			case "Level3":
				
				// Same rule again, using the third map's progress key.
				int level3 = PlayerPrefs.GetInt(Utils.Unlock_level3, 0);						//Load last 'Unlock_level3', otherwise start at 0 'level block'.
				
				if(level3>=9)
				{
					level3 = 9;
				}
				
				
				//Lock other level blocks...		Lock stuff editing the inData over boundary of 'level1'
				for(int y = (level3 + 1); y < 10; y++){												//We want all unnecessary 'level block' to be locked, and not accessed by the player.
					levelslocked[y].GetComponent<GameBtns>().enabled = false;						//If Previous session level is retreived: eg.level2 = 4, then limit y to start from y = 5...
					levelslocked[y].GetComponent<GameBtns>().levelNum = y;							//According to the last level examples above, this script will start the next 'level block' 
					levelslocked[y].guiTexture.texture = texture[0];								//from 5-> 6 -> 7 -> 8 -> 9. 	*lock this index only.
					levelName[y].SetActive(false);													//Each 'level Name' get locked as well
				}
				
				//Unlock existing level blocks...	Unlock stuff over boundary of 'level1'
				for(int x = level3; x>=0; x--)
				{
					levelslocked[x].GetComponent<GameBtns>().enabled = true;						//LevelSelect scripts gets enabled
					levelslocked[x].GetComponent<GameBtns>().levelNum = x;							//If Previous session level is retrieved: eg.level1 = 4 then levelNum = 0,1,2,3,4...
					levelslocked[x].guiTexture.texture = texture[1];								//Unlocked level textures
					levelName[x].SetActive(true);													//Each 'level Name' get unlocked as well		
				}
				break;
				
				
		
		}
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Unlike LevelSetting there is no hit test. Any finger lifting anywhere on the screen
		// reruns ActionUp, once for each ending touch.
		if(Input.touchCount>0) 
		{
			for(int touchCounter = 0; touchCounter < Input.touchCount; touchCounter++)
			{
				Touch touch = Input.GetTouch(touchCounter);
				
				// Did the finger touch the screen this frame?
				if(touch.phase == TouchPhase.Began){
				}
				
				// Has the finger started to lift off the screen this frame?
				if(touch.phase == TouchPhase.Ended){
					ActionUp();
				}
			}
		}
	}
	
	// Returns true if we are running on the device
	bool IsMobile() 
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
	
	void OnMouseEnter()
	{
		// Do nothing if running on the device
		if(IsMobile()) return;
	}
	
	void OnMouseExit()
	{
		// Do nothing if running on the device
		if(IsMobile()) return;
	}
	
	void OnMouseUp()
	{
		// Do nothing if running on the device
		if(IsMobile()) return;
		
		// On devices the touch loop in Update already calls ActionUp, so the mouse path is skipped
		// there.
		ActionUp();
	}
	
	/// <summary>
	/// Reapplies the same lock and unlock as Start and saves Currentlevel again. Currentlevel and
	/// the labels are the ones held on this component since Start; the stored map is not read
	/// again here.
	/// </summary>
	void ActionUp()		
	{	
		//same switch as in the start.
		switch(Currentlevel)
		{
		case "Level1":
			
			// GetInt without a default returns 0 for a missing key, which unlocks only block 0,
			// the same as Start's explicit 0.
			int level1 = PlayerPrefs.GetInt(Utils.Unlock_level1);			
			if(level1>=9)
			{
				level1 = 9;
			}
			// Saving before the loops keeps the stored map equal to the one whose grid is shown.
			PlayerPrefs.SetString(Utils.CURRENT_MAP, Currentlevel);			//Save the new setting
			//Unlock existing level blocks...
			for(int x = level1; x>=0; x--)
			{
				levelslocked[x].GetComponent<GameBtns>().enabled = true;
				levelslocked[x].GetComponent<GameBtns>().levelNum = x;
				levelslocked[x].guiTexture.texture = texture[1];
				levelName[x].SetActive(true);
			}
			
			//Lock other level blocks...
			for(int y = (level1 + 1); y < 10; y++){
				levelslocked[y].GetComponent<GameBtns>().enabled = false;
				levelslocked[y].GetComponent<GameBtns>().levelNum = y;
				levelslocked[y].guiTexture.texture = texture[0];
				levelName[y].SetActive(false);
			}
			
			break;
			
			
			
		case "Level2":
			
			int level2 = PlayerPrefs.GetInt(Utils.Unlock_level2);			
			if(level2>=9)
			{
				level2 = 9;
			}
			PlayerPrefs.SetString(Utils.CURRENT_MAP, Currentlevel);			//Save the new setting
			
			//Lock other level blocks...
			for(int y = (level2 + 1); y < 10; y++){
				levelslocked[y].GetComponent<GameBtns>().enabled = false;
				levelslocked[y].GetComponent<GameBtns>().levelNum = y;
				levelslocked[y].guiTexture.texture = texture[0];
				levelName[y].SetActive(false);
			}
			
			//Unlock existing level blocks...
			for(int x = level2; x>=0; x--)
			{
				levelslocked[x].GetComponent<GameBtns>().enabled = true;
				levelslocked[x].GetComponent<GameBtns>().levelNum = x;
				levelslocked[x].guiTexture.texture = texture[1];
				levelName[x].SetActive(true);
			}
			break;
			
			
		case "Level3":
			
			int level3 = PlayerPrefs.GetInt(Utils.Unlock_level3);			
			if(level3 >=9)
			{
				level3 = 9;
			}
			PlayerPrefs.SetString(Utils.CURRENT_MAP, Currentlevel);			//Save the new setting
			
			//Lock other level blocks...
			for(int y = (level3 + 1); y < 10; y++){
				levelslocked[y].GetComponent<GameBtns>().enabled = false;
				levelslocked[y].GetComponent<GameBtns>().levelNum = y;
				levelslocked[y].guiTexture.texture = texture[0];
				levelName[y].SetActive(false);
			}
			
			//Unlock existing level blocks...
			for(int x = level3; x>=0; x--)
			{
				levelslocked[x].GetComponent<GameBtns>().enabled = true;
				levelslocked[x].GetComponent<GameBtns>().levelNum = x;
				levelslocked[x].guiTexture.texture = texture[1];
				levelName[x].SetActive(true);
			}
			break;
			
		}		
		
	}
}

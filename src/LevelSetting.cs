using UnityEngine;

/// <summary>
/// Map picker button. levelObjs, Gamemap, normal_texture and Disabled_texture are indexed in
/// parallel. The last three need at least as many entries as levelObjs, because disableObjects
/// walks every levelObjs index.
/// </summary>
public class LevelSetting : MonoBehaviour {
	//The three possible states for our MapUIBtn
	public enum MapUIBtn{A, B, C};
	public Texture[] normal_texture;	//Needed for selecting/deselecting each button.
	public Texture[] Disabled_texture;
	public GameObject[] Gamemap;		//Where the 'playerSetlevel' will be attached to
	public MapUIBtn bttn;
	public string LevelNumber;			//'level1' , 'level2' or 'level3'
	public GameObject [] levelObjs;		//The terrain objects to be destroyed in the story mode, e.g. all level1 parts will be destroyed in 'level2' and 'level3' modes.
	private string current_map;
	public int levelIndex;				//To distinguish each button for example: GameMap1 = 1, GameMap2 = 2.... etc.

	
	// Use this for initialization
	void Start () {

		// The "Level1" default applies only when the key is missing. Any stored string is returned
		// as it is and checked below.
		current_map = PlayerPrefs.GetString(Utils.CURRENT_MAP,"Level1");	//Get stored string from previous session! if there's no string at all, Default to "Level1" as default string.
	
		//If the string is empty and non existent (Not anywhere previously) OR PlayerPrefs is corrupted..
		if(current_map.Equals( string.Empty))	//Check if string is empty, remember Empty refers to non existent or doesn't have previous record.
		{			
			bttn = MapUIBtn.A;								//Set all levels to default level,
			LevelNumber = "Level1";							//set the 'LevelNumber' to "Level1"
			levelObjs[0].SetActive(true);					// Activate the first level
			Gamemap[0].guiTexture.texture = normal_texture[0]; //Get the first 'Gamemap', which is a gui texture, go change it to the normal texture
			PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);	//Save 'LevelNumber', this will store the 'current level' that has been played.
		}

		// The saved map is compared with the terrain object's name, so the names in levelObjs must
		// equal the "Level1", "Level2" and "Level3" strings saved by this script. The bttn test
		// means only the button set to A restores map A.
		if(current_map.Equals(levelObjs[0].transform.gameObject.name) && bttn == MapUIBtn.A)	//Compares the stored map with the name of the first level object, if it matches:
		{			
			bttn = MapUIBtn.A;
			LevelNumber = "Level1";
			// Start only switches the saved map on; the other terrain objects and button textures
			// keep their scene state.
			levelObjs[0].SetActive(true);
			Gamemap[0].guiTexture.texture = normal_texture[0];
			PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);	//When the previous state thresholds are satisfied then save current_level(A) to memory.
		}


		//==================================

		if(current_map.Equals(levelObjs[1].transform.gameObject.name) && bttn == MapUIBtn.B ) //Compares the stored map with the name of the second level object, if it matches:
		{
			bttn = MapUIBtn.B;
			LevelNumber = "Level2";//For that particular gameobject
			levelObjs[1].SetActive(true);
			Gamemap[1].guiTexture.texture = normal_texture[1]; //For that particular textured GUI button
			PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);
		}
		

		if(current_map.Equals(levelObjs[2].transform.gameObject.name) && bttn == MapUIBtn.C ) //Compares the stored map with the name of the third level object, if it matches
		{
			bttn = MapUIBtn.C;
			LevelNumber = "Level3";
			levelObjs[2].SetActive(true);
			Gamemap[2].guiTexture.texture = normal_texture[2]; 
			PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);
		}
	}
	
	// Update is called once per frame
	void Update () {
	// Only touches that end over this button's guiTexture call ActionUp. Several fingers ending
	// over it in one frame call it once each.
	if(Input.touchCount>0)
		{
			for(int touchCounter = 0; touchCounter < Input.touchCount; touchCounter++)
			{
				Touch touch = Input.GetTouch(touchCounter);
				
				// Did the finger touch this gameObject this frame?
				if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
				{
				}
				
				// Has the finger started to lift off this gameObject this frame?
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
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
	
	/// <summary>
	/// On Android and iOS, taps already reach ActionUp through the touch loop in Update, so the
	/// mouse path stops here to avoid a second call per tap.
	/// </summary>
	void OnMouseUp()
	{
		// Do nothing if running on the device
		if(IsMobile()) return;
		
		ActionUp();
	}
	
	void ActionUp()		
	{	
	
		// Needs an object named "GBUI" with a UsersCurrency component, otherwise the HUD update
		// below throws.
		GameObject hud = GameObject.Find("GBUI");	//Grab the HUD list.
		UsersCurrency info = hud.GetComponent<UsersCurrency>();		
	
	
		// All three cases do the same work. levelIndex, not bttn, picks the terrain, button and
		// texture, so it must be a valid index into levelObjs.
		switch(bttn)
		{
			
	
			case MapUIBtn.A:
				levelObjs[levelIndex].SetActive(true);
				disableObjects(levelIndex);
				PlayerPrefs.SetString(Utils.CURRENT_MAP,LevelNumber);			//Save the current level as 'Level1'
				// The HUD label shows the string just saved, so the label and the stored map stay
				// in step.
				LevelNumber = PlayerPrefs.GetString(Utils.CURRENT_MAP);  //Get the most recent string experience and enable the HUD!
				info.level.text = LevelNumber;									//Make the enabled HUD in step with changing texture and name of the selected level.
				Gamemap[levelIndex].guiTexture.texture = normal_texture[levelIndex];
				PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);
			
			
			break;
			
			case MapUIBtn.B:
				
				levelObjs[levelIndex].SetActive(true);
				disableObjects(levelIndex);
				PlayerPrefs.SetString(Utils.CURRENT_MAP,LevelNumber);
				LevelNumber = PlayerPrefs.GetString(Utils.CURRENT_MAP);
				info.level.text = LevelNumber;
				Gamemap[levelIndex].guiTexture.texture = normal_texture[levelIndex];
				PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);
			
			break;
			
			case MapUIBtn.C:
				
				levelObjs[levelIndex].SetActive(true);
				disableObjects(levelIndex);
				PlayerPrefs.SetString(Utils.CURRENT_MAP,LevelNumber);
				LevelNumber = PlayerPrefs.GetString(Utils.CURRENT_MAP);
				info.level.text = LevelNumber;
				Gamemap[levelIndex].guiTexture.texture = normal_texture[levelIndex];
				PlayerPrefs.SetString(Utils.CURRENT_MAP, LevelNumber);
			
			break;		
			
		}
	}

	//Happens automatically when any of the buttons are pressed.
	void disableObjects(int index)
	{
		// Every map except index is hidden and given its disabled texture. The chosen one is left
		// alone, so the caller sets its active state and normal texture. Example: index 1 with
		// three maps disables 0 and 2.
		for(int i = 0; i< levelObjs.Length; i++)
		{
			if(i != index)				//When 'index' doesn't correspond to the current 'i' level being referred, disable automatically. 
			{
				levelObjs[i].SetActive(false);
				Gamemap[i].guiTexture.texture = Disabled_texture[i];
			}
		}
	}

}	

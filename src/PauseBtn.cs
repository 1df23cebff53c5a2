/*
 * Draws a pause button with immediate-mode GUI and, while paused, a panel with three buttons:
 * resume, restart and home. Pausing sets the time scale to 0, and each panel button sets it back
 * to 1.
 */
using UnityEngine;

public class PauseBtn : MonoBehaviour{
	
	public GUISkin  MySkin;
	public Texture GamePausePannel;
	public bool ispause;
	bool pause,resume;
	
	void Start () {
		
	}
	
	void Update () {
		// The resume flag makes Update set the time scale to 1 once more, on the frame after
		// resume is pressed.
		if(resume){
			
			Time.timeScale=1.0f;
			resume=false;
		}
	}
	
	void OnGUI(){
		
		// The button fills the top-left tenth of the screen. The skin's customStyles needs at
		// least four entries, since indices 0 to 3 are used below.
		if (GUI.Button(new Rect(Screen.width*0,Screen.height*0, Screen.width*0.1f, Screen.height*0.1f),"",MySkin.customStyles[3]))
		{
			
			Debug.Log("pause on");
			print("Clicked");
			ispause=true;
			Time.timeScale=0.0f;
		}
		
		if(ispause){
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.2f, Screen.width*0.55f, Screen.height*0.5f),GamePausePannel);
			if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.35f, Screen.width*0.18f, Screen.height*0.18f),"",MySkin.customStyles[1]))
			{
				Time.timeScale=1.0f;
				ispause=false;
				resume=true;
			}
			
			if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.49f, Screen.width*0.18f, Screen.height*0.18f),"",MySkin.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale=1.0f;
			}
			
			if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.64f, Screen.width*0.18f, Screen.height*0.18f),"",MySkin.customStyles[2]))
			{
			    Application.LoadLevel("Home");
				Time.timeScale=1.0f;
			}
		}
	}
}

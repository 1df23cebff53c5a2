/*
 * A resume button: it highlights with selectr_texture while pressed or hovered, and a release over
 * it sets Time.timeScale back to 1 and hides the panel that pausemenu shows.
 */
using UnityEngine;

public class resume : MonoBehaviour {
	public Texture normal_texture;
	public Texture selectr_texture;
	public GameObject panel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0){
			for(int i = 0;i< Input.touchCount;++i){
				Touch touch = Input.GetTouch(i);
				 if(touch.phase == TouchPhase.Began){
					 	if(guiTexture.HitTest(touch.position)){
					 		guiTexture.texture=selectr_texture;
							
						}
					}
					
					
					
					if(touch.phase == TouchPhase.Ended){
						if(guiTexture.HitTest(touch.position)){
						
							ActionUp();
						}
							// The normal texture is restored on every touch release, even one
							// ending off the button, so a highlight from a press is cleared
							// wherever the finger lifts.
							guiTexture.texture=normal_texture;
					}
			}
		}
	}
	bool IsMobile ()	{
		return (Application.platform == RuntimePlatform.Android) 
        || (Application.platform == RuntimePlatform.IPhonePlayer);
	}	
	void OnMouseEnter (){		
		if(!IsMobile())	{
		guiTexture.texture=selectr_texture;
		}
	}	
	void OnMouseExit(){	
		if(!IsMobile())	{
		guiTexture.texture=normal_texture;
		}
	}	
	void OnMouseUp(){
		if(!IsMobile())
		{
			ActionUp();
		}
	}	
	void ActionUp() {
		 Time.timeScale=1f;
			panel.SetActive(false);
	}
}

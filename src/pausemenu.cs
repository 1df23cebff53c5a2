/*
 * A pause button: releasing a touch on this object, or clicking it off Android and iOS, sets
 * Time.timeScale to 0 and shows the panel. Presses do nothing, and the resume button undoes both
 * steps.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
		public GameObject panel;

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void LateUpdate () {
			if (Input.touchCount > 0) {
				for (int i = 0; i < Input.touchCount; ++i) {
						Touch touch = Input.GetTouch (i);
						if (touch.phase == TouchPhase.Began) {
								
						}
						// Only the release is checked, so a touch that starts elsewhere and ends
						// on the button still pauses.
						if (touch.phase == TouchPhase.Ended) {
								if (guiTexture.HitTest (touch.position)) {
										
										ActionUp ();
								}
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
		}
	}	
	void OnMouseExit(){	
		if(!IsMobile())	{
		}
	}	
	void OnMouseUp(){
		if(!IsMobile())
		{
		ActionUp();
		}
	}	
	void ActionUp() {
		 Time.timeScale=0f;
			panel.SetActive(true);
	}
}

/*
 * Each touch released over this GUI texture swaps the crouch button between two textures, and the
 * crouch flag records which texture comes next.
 */
using UnityEngine;

public class CrouchBtn : MonoBehaviour {


	public Texture[] crouchtexrure;
	bool crouch =true ;
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		if (Input.touchCount > 0) {
			
			for (int i=0; i<Input.touchCount; i++) {
				Touch mytouch = Input.GetTouch (i);
				
				if (mytouch.phase == TouchPhase.Began) {
					if (guiTexture.HitTest (mytouch.position)) {					
					}
				}
				
				if (mytouch.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest (mytouch.position)) {
						ActionUp();
					}
				} 
			} 
		} 
		
	}
	void ActionUp(){
		// The flag starts true, so the first release shows texture 0, the next shows texture 1,
		// and so on; the texture is set on the object tagged crouch.
		if (crouch) {
						
						GameObject crouch1 = GameObject.FindGameObjectWithTag ("crouch");
						crouch1.guiTexture.texture = crouchtexrure [0];
						crouch = false;
				} else {
					
						GameObject crouch2 = GameObject.FindGameObjectWithTag ("crouch");
						crouch2.guiTexture.texture = crouchtexrure [1];
						crouch = true;
				}
	}
}

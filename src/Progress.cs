using UnityEngine;

/// <summary>
/// Draws a bar that fills with time since the game started.
/// </summary>
public class Progress : MonoBehaviour {
	public float barDisplay; //current progress
	public GUITexture fullTex;
	public GUITexture emptyTex;
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(60,20);
	public Color healthcolor;
	
	
	 void OnGUI()
	 {
	    
		//draw the background:
		GUI.BeginGroup(new Rect(pos.x,pos.y, size.x,size.y));
		GUI.Box(new Rect(0,0, size.x,size.y), emptyTex.texture);
		
		//draw the filled-in part:
		GUI.BeginGroup(new Rect(0, 0, size.x * barDisplay, size.y));
		// Drawn at full size so the inner group crops it to the filled width.
		GUI.Box(new Rect(0,0, size.x,size.y), fullTex.texture);
		GUI.EndGroup();

		GUI.EndGroup();
		
	}
    // Update is called once per frame
    void Update()
    {
		// Grows 0.05 per second: half full at 10 s, full at 20 s.
		barDisplay = Time.time * 0.05f;	// adjust 1st float as needed
		
    }
	
}

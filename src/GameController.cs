/*
 * Holds inspector references to HUD bars, on-screen button textures, bullet sounds and a GUIText;
 * it has no behaviour of its own.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public Transform healthBar;
	public Transform shildBar;
	public GUITexture pauseBtn;
	public GUITexture sitBtn;
	public GUITexture fireBtn;
	public GUITexture zoomBtn;
	public GUITexture changeWeaponBtn;
	public GUITexture garnadeBtn;
	public AudioSource[] bulletSound ;
	public GUIText bulltTxt;
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	
}

/*
 * Each instance acts as one of four toggles, chosen by btns, that store sound or music on/off in
 * PlayerPrefs (1 on, 0 off, default 1). It colors the pair of labels so the active choice is white
 * and the other red, and unmutes and plays or mutes the matching AudioSource. Start restores the
 * stored state, and a tap or mouse release calls ActionUp to change it.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public enum SettingBtn{SoundON,SoundOFF,MusicON,MusicOFF};
	
	public GUIText soundOn;
	public GUIText soundOff;
	public GUIText musicOn;
	public GUIText musicOff;
	public AudioSource buttonClick;
	public AudioSource bgSound;
	public SettingBtn btns;
	int sound;
	int music;
	// Use this for initialization
	void Start () {
		sound = PlayerPrefs.GetInt(Utils.Sound, 1);
		music = PlayerPrefs.GetInt(Utils.Music, 1);
		 
		// Only the instance whose role matches the stored value acts, so with an ON and an OFF
		// instance in the scene the labels are colored once and not overwritten.
		if(sound==1&&btns==SettingBtn.SoundON) {
			soundOn.color = Color.white;
			soundOff.color = Color.red;
			playSound();
		}
		
		if(sound==0&&btns==SettingBtn.SoundOFF) {
			soundOn.color = Color.red;
			soundOff.color = Color.white;
			playSound();
		}
		
		if(music==1&&btns==SettingBtn.MusicON) {
			musicOn.color = Color.white;
			musicOff.color = Color.red;
			playMusic();
		}
		
		if(music==0&btns==SettingBtn.MusicOFF) {
			musicOn.color = Color.red;
			musicOff.color = Color.white;
			playMusic();
		}
	}
	
	
	
	void Update () {
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					if (guiText.HitTest(touch.position))	// position is a Vector3
					{
					}
				}
				
				if (touch.phase == TouchPhase.Ended)
				{
					if (guiText.HitTest(touch.position))	// position is a Vector3
					{
						ActionUp();
					}
				}
			}
		}
	}
	void OnMouseUp()
	{
		// Mouse input is ignored on iPhone and Android so that only the touch loop in Update
		// handles taps there.
		if(!IsMobile())
			ActionUp();
	}
	
	bool IsMobile()
	{
		return (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer);
	}
	
	
	void playSound() {
		// Re-reads the pref instead of using the field, so when called right after ActionUp writes
		// it, it sees the new value.
		sound = PlayerPrefs.GetInt(Utils.Sound, 1);
		if(sound==1) {
			buttonClick.mute = false;
			buttonClick.Play ();
		}else
			buttonClick.mute = true;
	}
	
	void playMusic() {
		music = PlayerPrefs.GetInt(Utils.Music, 1);
		if(music==1) {
			bgSound.mute = false;
			bgSound.Play ();
		}else
			bgSound.mute = true;
	}
	
	void ActionUp()
	{
		switch(btns) {
			case SettingBtn.SoundON:
				PlayerPrefs.SetInt(Utils.Sound, 1);
				soundOn.color = Color.white;
				soundOff.color = Color.red;
				playSound();
				break;
			case SettingBtn.SoundOFF:
				PlayerPrefs.SetInt(Utils.Sound, 0);
				soundOn.color = Color.red;
				soundOff.color = Color.white;
				playSound();
				break;
			
			case SettingBtn.MusicON:
				PlayerPrefs.SetInt(Utils.Music, 1);
				musicOn.color = Color.white;
				musicOff.color = Color.red;
				playMusic();
				break;
			
			
			case SettingBtn.MusicOFF:
				PlayerPrefs.SetInt(Utils.Music, 0);
				musicOn.color = Color.red;
				musicOff.color = Color.white;
				playMusic();
				break;             
		}
	}
}

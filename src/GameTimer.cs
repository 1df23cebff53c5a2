/*
 * Counts down a time limit for each map and shows it as minutes and seconds. Near zero, it turns
 * off the player's zoom. Two seconds later it hides the pause button, shows Overpanel and sets
 * timeScale to 0.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {

    public GameObject player;
    private float timer;
	public GUIText time;
    public GameObject Overpanel;
	public GameObject pausebutton;
	private bool isStarted=true;
	
	// Use this for initialization
	void Start () {
		string mapname=PlayerPrefs.GetString(Utils.CURRENT_MAP,"Level1");
		if(mapname.Equals("Level1"))
		{
			// The limits are 75, 100 and 120 seconds; any other map name leaves timer at 0, which
			// ends the round on the first Update.
			timer=75f;
		}
		if(mapname.Equals("Level2"))
		{
			timer=100f;
		}
		if(mapname.Equals("Level3"))
		{
			timer=120f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (isStarted) {
						timer -= Time.deltaTime;
				}
		 if(timer<0.1){
			stopTimer();
		}
	}
	void LateUpdate()
	{
		if(timer>0){
        // With 75.4 seconds left this gives minutes 1 and seconds 15, shown as "1:15"; the format
        // string does not use the fraction argument.
        int minutes = Mathf.FloorToInt(timer / 60F);
        int seconds = Mathf.FloorToInt(timer % 60F);
        int fraction = Mathf.FloorToInt(timer * 10);
        fraction = fraction %10;
        string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds,fraction);
		time.text = niceTime ;
		}
	}
	public string getTime()
	{
		 int minutes = Mathf.FloorToInt(timer / 60F);
		 int seconds = Mathf.FloorToInt(timer % 60F);
		 int fraction = Mathf.FloorToInt(timer * 10);
		 fraction = fraction %10;
		 string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds,fraction);
		return niceTime;
	}
	public void startTimer(){
		isStarted = true;
	}
	public void stopTimer(){
		isStarted = false;
		FPSPlayer playerscript = player.GetComponent<FPSPlayer>();
		playerscript.zoomed = false;
        Invoke("load", 2);
    }
    void load() {
        pausebutton.SetActive(false);
        Overpanel.SetActive(true);
        Time.timeScale = 0f;
    }
}

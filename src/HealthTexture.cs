using UnityEngine;

public class HealthTexture : MonoBehaviour {

    public GameObject barScaler;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Animates barScaler to scaleTo over two seconds with a sine ease-out.
	/// </summary>
	void timerDone(Vector3 scaleTo){
        iTween.Stop(this.gameObject);
        iTween.ScaleTo(barScaler.gameObject, iTween.Hash("scale", scaleTo, "time", 2.0f, "easeType", iTween.EaseType.easeOutSine, "delay", 0.0f));
    }
}

using UnityEngine;

/// <summary>
/// Holds the four bar slots; nothing here reads or sets them.
/// </summary>
public class WeaponUpgradeB : MonoBehaviour {
    public GUITexture criticalBar;
    public GUITexture reloadBar;
    public GUITexture rateOfFireBar;
    public GUITexture scopeSwayBar;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}

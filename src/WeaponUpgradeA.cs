/*
 * Shows the upgrade levels: Start reads the saved critical, rate of fire, scope sway and reload
 * levels from PlayerPrefs and puts bar[level] on each matching bar. Every stored level must
 * therefore be a valid index into bar, and a missing key gives level 0. The section bar then
 * copies the critical bar's texture.
 */
using UnityEngine;

public class WeaponUpgradeA : MonoBehaviour {
    public GUITexture criticalBar;
    public GUITexture reloadBar;
    public GUITexture rateOfFireBar;
    
    public GUITexture scopeSwayBar;
    public GUITexture UpgradeSection_bar;
    public Texture[] bar;
    int critical_index, rof_index, reload_index, ssway_index;

    // Use this for initialization
    void Start () {
        critical_index = PlayerPrefs.GetInt(Utils.CRITICAL_BAR);
        criticalBar.guiTexture.texture = bar[critical_index];

        rof_index = PlayerPrefs.GetInt(Utils.RateOfFire_BAR);
        rateOfFireBar.guiTexture.texture = bar[rof_index];

        ssway_index = PlayerPrefs.GetInt(Utils.SSWAY_BAR);
        scopeSwayBar.guiTexture.texture = bar[ssway_index];

        reload_index = PlayerPrefs.GetInt(Utils.RELOAD_BAR);
        reloadBar.guiTexture.texture = bar[reload_index];

        UpgradeSection_bar.guiTexture.texture = criticalBar.guiTexture.texture;
    }
	
	// Update is called once per frame
	void Update () {
	}
}

/*
 * Holds the PlayerPrefs key names shared by the scripts, so that every reader and writer of a
 * setting uses the same string. It also has a quit hook that rewrites the main saved values.
 */
using UnityEngine;


public sealed class Utils {
	public static string Unlock_level1 = "level_unlock1";
	public static string Unlock_level2 = "level_unlock2";
	public static string Unlock_level3 = "level_unlock3";
	public static string CURRENT_LEVEL = "current_level";
	public static string CURRENT_MAP = "current_map";
	public static string MAP_STATUS = "map_status";
	public static string CRITICAL_BAR = "critical_bar";
	public static string RateOfFire_BAR = "rof_bar";
	public static string RELOAD_BAR = "reload_bar";
	public static string SSWAY_BAR = "sos_bar";
	/// <summary>
	/// The _B and _C keys hold the same strings as the unsuffixed ones, so they name the same
	/// stored entries, and writing through any of them changes one shared value.
	/// </summary>
	public static string CRITICAL_BAR_B = "critical_bar";
	public static string RateOfFire_BAR_B = "rof_bar";
	public static string RELOAD_BAR_B = "reload_bar";
	public static string SSWAY_BAR_B = "sos_bar";
	public static string CRITICAL_BAR_C = "critical_bar";
	public static string RateOfFire_BAR_C = "rof_bar";
	public static string RELOAD_BAR_C = "reload_bar";
	public static string SSWAY_BAR_C = "sos_bar";
	/// <summary>
	/// Changing any of these strings makes values saved under the old text unreachable.
	/// </summary>
	public static string TOTAL_DOLLAR = "tottal_dollar";
	public static string Sound = "sound";
	public static string Music = "music";
	public static string CurrentWeapon = "currentweapon";
	public static string PlayTime = "play_time";
	public static string GameWinStatus = "game_win_status";
	public static string Mode = "mode";
	public static string Enemy = "enemy";
	
	
	void OnApplicationQuit() {
		// Each value is read back and written unchanged; GetInt without a default gives 0 for a
		// missing key, so an int key that was never saved ends up stored as 0.
		int level = PlayerPrefs.GetInt(CURRENT_LEVEL);
		int critical = PlayerPrefs.GetInt(CRITICAL_BAR);
		int rof = PlayerPrefs.GetInt(RateOfFire_BAR);
		int reload = PlayerPrefs.GetInt(RELOAD_BAR);
		int ssway = PlayerPrefs.GetInt(SSWAY_BAR);
		int dollars = PlayerPrefs.GetInt(TOTAL_DOLLAR);
		int sound = PlayerPrefs.GetInt(Sound);
		int music = PlayerPrefs.GetInt(Music);
		string map_num = PlayerPrefs.GetString(CURRENT_MAP);
		
		PlayerPrefs.SetString(CURRENT_MAP, map_num);
		PlayerPrefs.SetInt(CURRENT_LEVEL, level);
		PlayerPrefs.SetInt(CRITICAL_BAR, critical);
		PlayerPrefs.SetInt(RateOfFire_BAR, rof);
		PlayerPrefs.SetInt(RELOAD_BAR, reload);
		PlayerPrefs.SetInt(SSWAY_BAR, ssway);
		PlayerPrefs.SetInt(TOTAL_DOLLAR, dollars);
		PlayerPrefs.SetInt(Sound, sound);
		PlayerPrefs.SetInt(Music, music);
	}
}

/*
 * Checks the three menu scenes through their buttons: Home's navigation, help, settings, sound and
 * music switches and Escape; stage select's map buttons, the level grid built from each map's
 * saved unlock count, and the money display; and weapon select's gun choice, purchases and stat
 * upgrades paid from saved dollars. Results are read from prefs, textures, texts, the scene name
 * and the Host log.
 */
using UnityEngine;
using Xunit;

public class HomeTests : GameTest {
	[Fact]
	public void StartGameLoadsStageSelect () {
		Start("Home");
		Do("tap StartGame");
		Assert.Equal("stageSelect", Scene);
	}

	[Fact]
	public void WeaponsShowsTheLoadingWindowAndLoadsSelectWeapon () {
		Start("Home");
		// The reference is taken before the tap changes the scene, so its position can still be
		// read afterwards.
		GameObject loading = Find("loadingWindow");
		Do("tap Weapons");
		Assert.Equal(new Vector3(0.5f, 0.5f, 15), loading.transform.position);
		Assert.Equal("selectWeapon", Scene);
	}

	[Fact]
	public void BackLoadsHome () {
		Start("stageSelect");
		Do("tap Back");
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void MoreAndLikeOpenTheirStoreAddresses () {
		Start("Home");
		Do("tap More", "tap Like");
		// Only the part of each store address up to the id is checked.
		Assert.True(Logged("Open URL: https://play.google.com/store/apps/developer?id="));
		Assert.True(Logged("Open URL: https://play.google.com/store/apps/details?id="));
	}

	[Fact]
	public void HelpShowsItsWindowAndCloseHelpHidesIt () {
		Start("Home");
		Do("tap Help");
		Assert.NotNull(Find("HelpWindow"));
		Do("tap CloseHelp");
		Assert.Null(Find("HelpWindow"));
	}

	[Fact]
	public void PlayClicksOnlyWhenSoundIsSavedAsOne () {
		// With no sound pref the click stays silent; only sound=1 plays it.
		Start("Home");
		Do("tap Play");
		Assert.False(Logged("Sound: clickSound"));
		Start("Home", "sound=1");
		Do("tap Play");
		Assert.True(Logged("Sound: clickSound"));
	}

	[Fact]
	public void SettingsOpensItsPanelAndItsBackLoadsHome () {
		Start("Home");
		Do("tap Settings");
		Assert.NotNull(Find("SettingPanel"));
		// Back here logs a Home load even though the scene is already Home, so the log is checked
		// rather than Scene.
		Host.log.Clear();
		Do("tap Back");
		Assert.True(Logged("Scene: Home"));
	}

	[Fact]
	public void BackgroundMusicPlaysAtStartWhileMusicIsOn () {
		Start("Home");
		Assert.True(Logged("Sound: bgMusic"));
		// This passes only if the second start leaves no bgMusic entry from the first one in the
		// log.
		Start("Home", "music=0");
		Assert.False(Logged("Sound: bgMusic"));
	}

	[Fact]
	public void SoundAndMusicButtonsSaveSwapColoursAndMute () {
		Start("Home");
		// Turning a switch off saves 0, colours its On label red and its Off label white, and
		// mutes its audio source; turning it on saves 1, reverses the colours and plays the sound,
		// which shows in the log after the clear.
		Do("tap Settings", "tap SoundOff", "tap MusicOff");
		Assert.Equal("0", Pref("sound"));
		Assert.Equal("0", Pref("music"));
		Assert.Equal(Color.red, Find("SoundOn").guiText.color);
		Assert.Equal(Color.white, Find("SoundOff").guiText.color);
		Assert.Equal(Color.red, Find("MusicOn").guiText.color);
		Assert.Equal(Color.white, Find("MusicOff").guiText.color);
		Assert.True(Find("clickSound").GetComponent<AudioSource>().mute);
		Assert.True(Find("bgMusic").GetComponent<AudioSource>().mute);
		Host.log.Clear();
		Do("tap SoundOn", "tap MusicOn");
		Assert.Equal("1", Pref("sound"));
		Assert.Equal("1", Pref("music"));
		Assert.Equal(Color.white, Find("SoundOn").guiText.color);
		Assert.Equal(Color.red, Find("SoundOff").guiText.color);
		Assert.Equal(Color.white, Find("MusicOn").guiText.color);
		Assert.Equal(Color.red, Find("MusicOff").guiText.color);
		Assert.True(Logged("Sound: clickSound"));
		Assert.True(Logged("Sound: bgMusic"));
	}

	[Fact]
	public void EscapeQuitsFromHomeAndGoesHomeFromTheMenus () {
		Start("Home");
		Do("key Escape");
		Assert.True(Application.quit);
		Start("stageSelect");
		Do("key Escape");
		Assert.Equal("Home", Scene);
		Start("selectWeapon");
		Do("key Escape");
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void AClickReachesActionUpOnlyOffAndroidAndIos () {
		Start("Home");
		Host.Click(Find("StartGame"));
		Assert.Equal("Home", Scene);
		// With the platform as it stands after Start, and with iPhone, the click is ignored; only
		// after switching to Linux does it load stage select.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Host.Click(Find("StartGame"));
		Assert.Equal("Home", Scene);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Host.Click(Find("StartGame"));
		Assert.Equal("stageSelect", Scene);
	}
}

public class StageSelectTests : GameTest {
	[Fact]
	public void MapButtonShowsItsMapAndHidesTheOthers () {
		Start("stageSelect");
		Do("tap GameMap2", "wait 0.1");
		Assert.NotNull(Find("Level2"));
		Assert.Null(Find("Level1"));
		Assert.Null(Find("Level3"));
		Assert.Equal("GameMap1Disabled", Texture("GameMap1"));
		Assert.Equal("GameMap3Disabled", Texture("GameMap3"));
		Assert.Equal("Level2", Pref("current_map"));
		Assert.Equal("Level2", Text("level"));
	}

	[Theory]
	[InlineData(4, 4)]
	[InlineData(12, 9)]
	public void GridFollowsTheMapsSavedProgress (int saved, int lastUnlocked) {
		// Grid index i is unlocked while i is at most the saved count, capped at 9: saved 4
		// unlocks 0..4, and saved 12 unlocks all ten. Each unlocked index also has a label named i
		// + 1, so index 4 shows label 5.
		Start("stageSelect", "current_map=Level1", "level_unlock1=" + saved);
		for (int i = 0; i < 10; i++) {
			Assert.Equal(i <= lastUnlocked ? "unlocked" : "locked", Texture("Level1_" + i));
			Assert.Equal(i <= lastUnlocked, Find("Level1_" + i).GetComponent<GameBtns>().enabled);
			Assert.Equal(i <= lastUnlocked, Find("" + (i + 1)) != null);
		}
	}

	[Fact]
	public void TapsWithLockedLevelsThrowNothingAndKeepTheGrid () {
		Start("stageSelect", "current_map=Level2", "level_unlock2=4");
		// A tap on empty screen and a tap on a locked level must log no exception and must leave
		// labels 1..5 as they were.
		Do("tap 400 300", "tap Level2_7");
		Assert.False(Logged("Exception"));
		Assert.NotNull(Find("5"));
		Assert.Null(Find("6"));
		Assert.Equal("locked", Texture("Level2_5"));
	}

	[Fact]
	public void UnlockedLevelLoadsItsMapAndALockedOneNothing () {
		Start("stageSelect", "current_map=Level3", "level_unlock3=2");
		GameObject loading = Find("loadingWindow");
		// Level3_7 is past the saved unlock count of 2, so nothing loads; Level3_1 saves the map
		// and level 1 before loading Level3.
		Do("tap Level3_7");
		Assert.Equal("stageSelect", Scene);
		Do("tap Level3_1");
		Assert.Equal("Level3", Pref("current_map"));
		Assert.Equal("1", Pref("current_level"));
		Assert.Equal(new Vector3(0.5f, 0.5f, 150), loading.transform.position);
		Assert.Equal("Level3", Scene);
	}

	[Fact]
	public void GbuiShowsTheSavedMoney () {
		Start("stageSelect");
		Assert.Equal("100", Text("dollars"));
		Start("stageSelect", "tottal_dollar=2500");
		Assert.Equal("2500", Text("dollars"));
	}
}

public class WeaponSelectTests : GameTest {
	[Fact]
	public void Weapon0ShowsAndSavesItsWeaponAndWeapon2OnlyShowsIt () {
		Start("selectWeapon", "currentweapon=1");
		Assert.NotNull(Find("Gun1"));
		Do("tap Weapon0");
		Assert.NotNull(Find("Gun0"));
		Assert.Null(Find("Gun1"));
		Assert.Equal("Weapon0Selected", Texture("Weapon0"));
		Assert.Equal("0", Pref("currentweapon"));
		// Weapon2 only swaps the shown gun and leaves the saved weapon at 0.
		Do("tap Weapon2");
		Assert.NotNull(Find("Gun2"));
		Assert.Null(Find("Gun0"));
		Assert.Equal("0", Pref("currentweapon"));
	}

	[Theory]
	[InlineData(150000, 1, 50000)]
	[InlineData(1200000, 2, 100000)]
	public void EnoughMoneyUnlocksAWeapon (int money, int weapon, int left) {
		// Tapping Weapon0 with enough money ends on the given weapon: 150000 leaves 50000, a spend
		// of 100000, and 1200000 leaves 100000, a spend of 1100000. UsersCurrency holds the
		// remainder and the dollars text shows it.
		Start("selectWeapon", "tottal_dollar=" + money);
		Do("tap Weapon0");
		Assert.Equal("" + weapon, Pref("currentweapon"));
		Assert.NotNull(Find("Gun" + weapon));
		Assert.Equal(left, Find("GBUI").GetComponent<UsersCurrency>().totalDollars);
		Assert.Equal("" + left, Text("dollars"));
	}

	[Fact]
	public void StatButtonShowsItsLabelPriceAndBar () {
		Start("selectWeapon", "rof_bar=2");
		Do("tap RateOfFire");
		Assert.Equal("Rate of Fire", Text("LableOfUpgradeSection"));
		Assert.Equal("400", Text("dollar_text"));
		Assert.Equal("bar2", Texture("rofBar"));
		Assert.Equal("bar2", Texture("sectionBar"));
	}

	[Fact]
	public void UpgradeBuysTheNextLevelOnlyWithTheMoneyForIt () {
		// With no section tapped, the upgrade applies to critical: 350 pays 100 for level 1,
		// leaving 250, and the next price shows 200. With 50 the price of 100 is not met, so
		// nothing is saved and bar0 stays.
		Start("selectWeapon", "tottal_dollar=350");
		Do("tap upgradeBtn");
		Assert.Equal("1", Pref("critical_bar"));
		Assert.Equal("250", Pref("tottal_dollar"));
		Assert.Equal("200", Text("dollar_text"));
		Assert.Equal("250", Text("dollars"));
		Assert.Equal("bar1", Texture("criticalBar"));
		Start("selectWeapon", "tottal_dollar=50");
		Do("tap upgradeBtn");
		Assert.Equal("", Pref("critical_bar"));
		Assert.Equal("50", Pref("tottal_dollar"));
		Assert.Equal("100", Text("dollar_text"));
		Assert.Equal("bar0", Texture("criticalBar"));
	}

	[Fact]
	public void WeaponUpgradeAShowsTheSavedLevels () {
		Start("selectWeapon", "critical_bar=1", "rof_bar=2", "reload_bar=3", "sos_bar=4");
		Assert.Equal("bar1", Texture("criticalBar"));
		Assert.Equal("bar2", Texture("rofBar"));
		Assert.Equal("bar3", Texture("reloadBar"));
		Assert.Equal("bar4", Texture("swayBar"));
		Assert.Equal("bar1", Texture("sectionBar"));
	}
}

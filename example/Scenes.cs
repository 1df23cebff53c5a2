/*
 * Builds each scene's objects in code. Register gives Host one builder method per scene name, and
 * Host runs that builder after clearing the previous scene's objects, so everything made here
 * belongs to the scene being loaded. Obj makes a placed and scaled object, Button and Label add a
 * GUITexture or GUIText to it, and Menu and Setting then wire a script onto a new button. Each
 * builder makes the shared pieces first (click sound, loading window, panels) and passes the same
 * instances to every script that needs them.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes the scripts load, built from code the way the Inspector would fill them: named
/// objects, the project's components with their public fields set, and blank named textures. GUI
/// elements sit at their own spots (viewport units) so that no tap lands on two buttons.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The three map scene names. They are registered after the three menu scenes, so they take
	/// build indexes 3 to 5. StageSelect also uses them to name the map containers and to fill
	/// LevelSetting.LevelNumber and GameBtns.current_map.
	/// </summary>
	public static readonly string[] maps = { "Level1", "Level2", "Level3" };

	/// <summary>Registers the six scenes in build order.</summary>
	public static void Register () {
		// List order is build order. The position in Host.scenes becomes Application.loadedLevel,
		// and LoadLevel(int) looks it up, so Home is 0, stageSelect 1 and selectWeapon 2.
		Host.AddScene("Home", Home);
		Host.AddScene("stageSelect", StageSelect);
		Host.AddScene("selectWeapon", SelectWeapon);
		foreach (string map in maps)
			Host.AddScene(map, Level);
	}

	/// <summary>
	/// Only the name is set. Show prints a texture by that name, so the listing tells which texture
	/// each element carries.
	/// </summary>
	static Texture2D Tex (string name) {
		return new Texture2D { name = name };
	}

	/// <summary>The buttons' own textures, or blank ones named after them with the suffix.</summary>
	static Texture[] Textures (GameObject[] buttons, string suffix = null) {
		// Without a suffix this collects the textures already on the buttons, the same instances
		// the buttons show. With a suffix it makes a new blank for each button, such as
		// GameMap1Disabled. Every button must already have a GUITexture.
		return buttons.Select(b => suffix == null ? b.guiTexture.texture : Tex(b.name + suffix)).ToArray();
	}

	/// <summary>
	/// The default spot (-1, -1) is off screen: on the 800 by 480 screen its rect spans x
	/// -840..-760, so no tap reaches it. Every element is 0.1 by 0.08 of the viewport, 80 by 38.4
	/// pixels; for example, Play at (0.2, 0.8) covers x 120..200 and y 364.8..403.2. The hit test
	/// uses this position as given, and the parent only decides whether the object counts as
	/// active.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = -1, float y = -1) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.localScale = new Vector3(0.1f, 0.08f, 1);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// The first texture is a blank named after the button, so the listing shows its name until a
	/// script swaps it.
	/// </summary>
	static GameObject Button (string name, float x, float y, GameObject parent = null) {
		GameObject o = Obj(name, parent, x, y);
		o.AddComponent<GUITexture>().texture = Tex(name);
		return o;
	}

	static GUIText Label (string name, float x, float y, GameObject parent = null) {
		GUIText text = Obj(name, parent, x, y).AddComponent<GUIText>();
		text.text = name;
		return text;
	}

	static AudioSource Sound (string name) {
		return Obj(name).AddComponent<AudioSource>();
	}

	static MainMenuButtons Menu (string name, float x, float y, MainMenuButtons.HomeUIBtn btns, AudioSource click, GameObject loading, GameObject parent = null) {
		MainMenuButtons button = Button(name, x, y, parent).AddComponent<MainMenuButtons>();
		button.btns = btns;
		button.buttonClick = click;
		button.loadingWindow = loading;
		return button;
	}

	/// <summary>
	/// The normal texture is the button's own, and the selected one is a new blank named
	/// NAMESelected, so a swap shows up by name.
	/// </summary>
	static GameSetting Setting (string name, float x, float y, GameSetting.UIBtn btns, GameObject panel, AudioSource click, AudioSource music, GameObject parent = null) {
		GameObject o = Button(name, x, y, parent);
		GameSetting setting = o.AddComponent<GameSetting>();
		setting.btns = btns;
		setting.Settingpanel = panel;
		setting.buttonclick = click;
		setting.bgSound = music;
		setting.normal_texture = o.guiTexture.texture;
		setting.selectr_texture = Tex(name + "Selected");
		return setting;
	}

	static void Home () {
		AudioSource click = Sound("clickSound"), music = Sound("bgMusic");
		GameObject loading = Button("loadingWindow", -1, -1);
		Menu("Play", 0.2f, 0.8f, MainMenuButtons.HomeUIBtn.Play, click, loading);
		Menu("StartGame", 0.4f, 0.8f, MainMenuButtons.HomeUIBtn.StartGame, click, loading);
		Menu("Weapons", 0.6f, 0.8f, MainMenuButtons.HomeUIBtn.Switch, click, loading);
		Menu("More", 0.2f, 0.6f, MainMenuButtons.HomeUIBtn.More, click, loading);
		Menu("Like", 0.4f, 0.6f, MainMenuButtons.HomeUIBtn.Like, click, loading);
		// HelpWindow is made before the buttons that point at it. Help stays at top level to open
		// it, while CloseHelp is its child, so CloseHelp is only active while the window is.
		GameObject help = Obj("HelpWindow");
		Menu("Help", 0.6f, 0.6f, MainMenuButtons.HomeUIBtn.SetActive, click, loading).windowOwned = help;
		Menu("CloseHelp", 0.8f, 0.2f, MainMenuButtons.HomeUIBtn.SetNotActive, click, loading, help).windowOwned = help;
		// It is switched off after its child exists, so the window and CloseHelp both start
		// hidden.
		help.SetActive(false);

		GameObject panel = Obj("SettingPanel");
		Setting("Settings", 0.8f, 0.8f, GameSetting.UIBtn.setting, panel, click, music);
		// The index of each label here is cast to Settings.SettingBtn below, so the array order
		// decides which value each label gets. Every Settings component also holds all four
		// labels.
		GUIText[] labels = { Label("SoundOn", 0.2f, 0.4f, panel), Label("SoundOff", 0.4f, 0.4f, panel), Label("MusicOn", 0.6f, 0.4f, panel), Label("MusicOff", 0.8f, 0.4f, panel) };
		for (int i = 0; i < labels.Length; i++) {
			Settings settings = labels[i].gameObject.AddComponent<Settings>();
			settings.btns = (Settings.SettingBtn)i;
			settings.soundOn = labels[0];
			settings.soundOff = labels[1];
			settings.musicOn = labels[2];
			settings.musicOff = labels[3];
			settings.buttonClick = click;
			settings.bgSound = music;
		}
		Setting("Back", 0.8f, 0.6f, GameSetting.UIBtn.back, panel, click, music, panel);
		panel.SetActive(false);
	}

	/// <summary>What the stage and weapon screens share: money, click, loading window and the way home.</summary>
	static AudioSource MenuScreen (out GameObject loading) {
		GameObject gbui = Obj("GBUI");
		UsersCurrency currency = gbui.AddComponent<UsersCurrency>();
		currency.dollars = Label("dollars", 0.1f, 0.95f, gbui);
		currency.level = Label("level", 0.3f, 0.95f, gbui);
		AudioSource click = Sound("clickSound");
		// The loading window leaves through the out parameter and the click source is returned, so
		// each menu screen hands the same pair to its own buttons.
		loading = Button("loadingWindow", -1, -1);
		Menu("Back", 0.9f, 0.9f, MainMenuButtons.HomeUIBtn.BackToHome, click, loading);
		return click;
	}

	static void StageSelect () {
		GameObject loading;
		AudioSource click = MenuScreen(out loading);
		GameObject[] buttons = new GameObject[3], mapObjects = new GameObject[3];
		for (int m = 0; m < 3; m++)
			buttons[m] = Button("GameMap" + (m + 1), 0.2f + 0.3f * m, 0.75f);
		for (int m = 0; m < 3; m++) {
			mapObjects[m] = Obj(maps[m]);
			LevelUnlock unlock = mapObjects[m].AddComponent<LevelUnlock>();
			unlock.texture = new[] { Tex("locked"), Tex("unlocked") };
			unlock.levelslocked = new GameObject[10];
			for (int i = 0; i < 10; i++) {
				// Ten buttons in two rows of five: for i = 7, x is 0.1 + 0.2 × 2 = 0.5 and y is
				// 0.45 − 0.25 × 1 = 0.2. levelNum is 0-based, while the labels below read 1 to 10.
				unlock.levelslocked[i] = Button(maps[m] + "_" + i, 0.1f + 0.2f * (i % 5), 0.45f - 0.25f * (i / 5), mapObjects[m]);
				GameBtns level = unlock.levelslocked[i].AddComponent<GameBtns>();
				level.current_map = maps[m];
				level.levelNum = i;
				level.buttonClick = click;
				level.loadingWindow = loading;
			}
			for (int i = 0; i < 10; i++)
				Label("" + (i + 1), 0.1f + 0.2f * (i % 5), 0.45f - 0.25f * (i / 5), mapObjects[m]).gameObject.tag = "Text";
			// Each container starts hidden with all its buttons; the three maps reuse the same ten
			// spots.
			mapObjects[m].SetActive(false);
		}
		// This loop runs after every button and container exists, because Textures reads each
		// button's GUITexture and every LevelSetting shares both full arrays. The map index is
		// cast to MapUIBtn.
		for (int m = 0; m < 3; m++) {
			LevelSetting setting = buttons[m].AddComponent<LevelSetting>();
			setting.bttn = (LevelSetting.MapUIBtn)m;
			setting.LevelNumber = maps[m];
			setting.levelIndex = m;
			setting.levelObjs = mapObjects;
			setting.Gamemap = buttons;
			setting.normal_texture = Textures(buttons);
			setting.Disabled_texture = Textures(buttons, "Disabled");
		}
	}

	static void SelectWeapon () {
		GameObject loading;
		AudioSource click = MenuScreen(out loading);
		Menu("Next", 0.9f, 0.1f, MainMenuButtons.HomeUIBtn.StartGame, click, loading);
		GameObject[] guns = new GameObject[3], boxes = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			guns[i] = Obj("Gun" + i, null, 0.75f, 0.5f);
			guns[i].SetActive(false);
			boxes[i] = Button("Weapon" + i, 0.1f, 0.7f - 0.2f * i);
		}
		for (int i = 0; i < 3; i++) {
			// Every WeaponSelect shares the same gun and box arrays; its index also becomes its
			// WeaponBtn value.
			WeaponSelect weapon = boxes[i].AddComponent<WeaponSelect>();
			weapon.btns = (WeaponSelect.WeaponBtn)i;
			weapon.WeaponIndex = i;
			weapon.weapons = guns;
			weapon.weapon_box = boxes;
			weapon.buttonClick = click;
			weapon.normal_texture = Textures(boxes);
			weapon.selectr_texture = Textures(boxes, "Selected");
		}

		string[] barNames = { "criticalBar", "rofBar", "reloadBar", "swayBar", "sectionBar" };
		GUITexture[] bars = new GUITexture[5];
		Texture[] levels = new Texture[5];
		for (int i = 0; i < 5; i++) {
			// The bars fill rows at x 0.5, with y going from 0.7 down to 0.3. The stat buttons
			// take the same rows at x 0.3, and their 0.08 height fits within the 0.1 row spacing.
			bars[i] = Button(barNames[i], 0.5f, 0.7f - 0.1f * i).guiTexture;
			levels[i] = Tex("bar" + i);
		}
		Label("dollar_text", 0.7f, 0.2f);
		Label("LableOfUpgradeSection", 0.3f, 0.2f);
		GameObject upgrade = Button("upgradeBtn", 0.7f, 0.1f);
		UpgradeBtn upgradeBtn = upgrade.AddComponent<UpgradeBtn>();
		upgradeBtn.normal_texture = upgrade.guiTexture.texture;
		upgradeBtn.selectr_texture = Tex("upgradeBtnSelected");
		// UpgradeBtn and WeaponUpgradeA get the same five bars and level textures. bars[3], named
		// swayBar, fills the field scoreAway.
		upgradeBtn.bar = levels;
		upgradeBtn.criticalBar = bars[0];
		upgradeBtn.rateOfFire = bars[1];
		upgradeBtn.reload = bars[2];
		upgradeBtn.scoreAway = bars[3];
		upgradeBtn.UpgradeSection_bar = bars[4];

		// Only the first four bars get a stat button. Index i is cast to UpgradeBtns and picks
		// bars[i], so this order follows barNames.
		string[] stats = { "Critical", "RateOfFire", "Reload", "ScopeSway" };
		for (int i = 0; i < 4; i++) {
			GameObject o = Button(stats[i], 0.3f, 0.7f - 0.1f * i);
			MyButtons stat = o.AddComponent<MyButtons>();
			stat.btns = (MyButtons.UpgradeBtns)i;
			stat.SelectedBar = bars[i];
			stat.UpgradeSection_bar = bars[4];
			stat.normal_texture = o.guiTexture.texture;
			stat.selectr_texture = Tex(stats[i] + "Selected");
		}
		WeaponUpgradeA panel = Obj("UpgradePanel").AddComponent<WeaponUpgradeA>();
		panel.criticalBar = bars[0];
		panel.rateOfFireBar = bars[1];
		panel.reloadBar = bars[2];
		panel.scopeSwayBar = bars[3];
		panel.UpgradeSection_bar = bars[4];
		panel.bar = levels;
	}

	/// <summary>One builder for the three maps; the top-left tenth is left to PauseBtn's GUI button.</summary>
	static void Level () {
		GameObject player = Obj("Player");
		player.AddComponent<FPSPlayer>().zoomed = true;
		GameObject camera = Obj("MainCamera");
		camera.transform.eulerAngles = new Vector3(10, 20, 0);

		LevelLoader loader = Obj("LevelLoader").AddComponent<LevelLoader>();
		loader.player = player;
		loader.levelObjects = new GameObject[10];
		loader.pointsObjects = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			loader.levelObjects[i] = Obj("level" + i);
			// Level i holds i + 1 objects tagged Enemy, so level 0 has one and level 9 has ten.
			for (int e = 0; e <= i; e++)
				Obj("enemy" + e, loader.levelObjects[i]).tag = "Enemy";
			loader.levelObjects[i].SetActive(false);
			loader.pointsObjects[i] = Obj("point" + i);
			// All ten levels start hidden, and point i sits at (10i, 0, 5i).
			loader.pointsObjects[i].transform.position = new Vector3(10 * i, 0, 5 * i);
		}

		GameObject intro = Obj("IntroCamera");
		CamAnimation camAnimation = intro.AddComponent<CamAnimation>();
		camAnimation.clip = new AnimationClip[10];
		for (int i = 0; i < 10; i++)
			camAnimation.clip[i] = new AnimationClip { name = "intro" + i, length = 3 };
		intro.AddComponent<Animation>().clips.AddRange(camAnimation.clip);
		camAnimation.animcamera = Obj("AnimCamera");

		GUIText time = Label("timeText", 0.5f, 0.95f);
		GameObject over = Obj("GameOverPanel");
		GameObject next = Button("Next", 0.85f, 0.3f, over);
		NextLevel nextLevel = next.AddComponent<NextLevel>();
		nextLevel.normal_texture = next.guiTexture.texture;
		nextLevel.selectr_texture = Tex("NextSelected");
		GameObject restart = Button("Restart", 0.85f, 0.15f, over);
		Restart restartScript = restart.AddComponent<Restart>();
		restartScript.normal_texture = restart.guiTexture.texture;
		restartScript.selectr_texture = Tex("RestartSelected");
		over.SetActive(false);

		GameObject pausePanel = Obj("PausePanel");
		GameObject resumeButton = Button("Resume", 0.15f, 0.5f, pausePanel);
		resume resumeScript = resumeButton.AddComponent<resume>();
		resumeScript.panel = pausePanel;
		resumeScript.normal_texture = resumeButton.guiTexture.texture;
		resumeScript.selectr_texture = Tex("ResumeSelected");
		pausePanel.SetActive(false);
		GameObject pause = Button("Pause", 0.9f, 0.9f);
		// Resume lives inside the pause panel and gets that panel too; the Pause button outside it
		// reaches the same panel through pausemenu.
		pause.AddComponent<pausemenu>().panel = pausePanel;

		GameTimer timer = Obj("GameTimer").AddComponent<GameTimer>();
		timer.player = player;
		timer.time = time;
		timer.Overpanel = over;
		timer.pausebutton = pause;

		PauseBtn pauseGui = Obj("PauseGUI").AddComponent<PauseBtn>();
		// Four empty styles fill customStyles, so indexes 0 to 3 all exist.
		pauseGui.MySkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		pauseGui.GamePausePannel = Tex("pausePanel");

		GameObject crouch = Button("Crouch", 0.15f, 0.15f);
		crouch.tag = "crouch";
		crouch.AddComponent<CrouchBtn>().crouchtexrure = new Texture[] { Tex("crouch0"), Tex("crouch1") };

		GameObject health = Button("HealthBar", 0.3f, 0.95f);
		health.AddComponent<PlayerHealth>();
		Obj("HealthTexture").AddComponent<HealthTexture>().barScaler = health;

		Progress progress = Obj("ProgressBar").AddComponent<Progress>();
		progress.fullTex = Button("progressFull", -1, -1).guiTexture;
		progress.emptyTex = Button("progressEmpty", -1, -1).guiTexture;

		SpawnScript spawn = Obj("Spawner").AddComponent<SpawnScript>();
		spawn.Camera = camera;
		spawn.SP = new Transform[3];
		for (int i = 0; i < 3; i++) {
			spawn.SP[i] = Obj("spawn" + i).transform;
			spawn.SP[i].position = new Vector3(i, 1, -i);
		}
	}
}

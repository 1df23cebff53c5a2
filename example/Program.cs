using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host: loads Home, then turns each typed line into taps, keys, frames or a listing of the
/// screen, until Application.Quit or the end of the input.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Host.echo = Console.WriteLine;
		Start("Home", args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			string output = Run(line);
			if (output != null)
				Console.WriteLine(output);
		}
	}

	/// <summary>A clean engine with the scenes registered and the prefs file opened, in the given scene after one frame.</summary>
	public static void Start (string scene, string prefsFile) {
		Host.Reset();
		PlayerPrefs.Open(prefsFile);
		Scenes.Register();
		Host.Load(scene);
		Host.Frame();
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// One command: tap NAME, tap X Y, key KEY, wait SECONDS, show or prefs. A tap or a key is
	/// followed by one frame, so that the screen shows what it did.
	/// </summary>
	public static string Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length > 0 ? words[0] : "") {
			case "tap":
				GameObject target = words.Length == 2 ? GameObject.Find(words[1]) : null;
				if (words.Length == 3)
					Host.Tap(Number(words[1]), Number(words[2]));
				else if (target != null)
					Host.Tap(target.transform.position.x * Screen.width, target.transform.position.y * Screen.height);
				else
					return "no active object " + line.Substring(3).Trim();
				Host.Frame();
				return null;
			case "key":
				KeyCode key;
				if (words.Length < 2 || !Enum.TryParse(words[1], out key))
					return "keys: Escape, Menu, Home";
				Host.Press(key);
				Host.Frame();
				return null;
			case "wait" when words.Length == 2:
				for (int i = 0; i < Math.Round(Number(words[1]) * 30); i++)
					Host.Frame();
				return null;
			case "show":
				return Host.Show();
			case "prefs":
				return PlayerPrefs.Text();
		}
		return "commands: tap NAME, tap X Y, key Escape|Menu|Home, wait SECONDS, show, prefs";
	}
}

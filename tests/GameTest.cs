/*
 * Drives the game through static entry points: Start writes the given prefs lines to a temporary
 * file and starts a scene with it, Do feeds command lines to Program.Run, and the helpers read
 * objects, prefs and the Host log back for assertions. Tests run one at a time because they all
 * share this static game state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example as a player would: a prefs file, a scene, typed commands.</summary>
public abstract class GameTest {
	protected static void Start (string scene, params string[] prefs) {
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs);
		Program.Start(scene, file);
	}

	protected static void Do (params string[] lines) {
		foreach (string line in lines)
			Assert.Null(Program.Run(line));
	}

	protected static GameObject Find (string name) { return GameObject.Find(name); }

	protected static string Texture (string name) { return Find(name).guiTexture.texture.name; }

	protected static string Text (string name) { return Find(name).guiText.text; }

	protected static string Pref (string key) { return PlayerPrefs.GetString(key); }

	/// <summary>
	/// Matches by prefix against any entry, so tests clear Host.log first when an earlier entry
	/// could also match.
	/// </summary>
	protected static bool Logged (string text) { return Host.log.Any(l => l.StartsWith(text)); }

	protected static string Scene { get { return Application.loadedLevelName; } }
}

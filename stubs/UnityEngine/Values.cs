// Stand-in for the Unity engine (not Unity itself): values and static services the scripts use,
// written from what they call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height; }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 800 by 480 here; Unity reports the size of the actual screen or
		/// window.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape, Home, Menu }
	public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log("" + message); }
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored here. In Unity, yielding this object pauses a coroutine for that
		/// long in scaled time.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool quit;

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Host.scenes.Any(s => s.Key == name))
				Host.pendingScene = name;
			else
				Host.Log("Error: scene " + name + " is not in the build");
		}

		public static void LoadLevel(int index) { LoadLevel(Host.scenes[index].Key); }

		public static void Quit()
		{
			quit = true;
			Host.Log("Quit");
		}

		public static void OpenURL(string url) { Host.Log("Open URL: " + url); }
	}

	/// <summary>Kept in memory and, where the host names a file, in it as key=value lines.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		public static void Open(string path)
		{
			values.Clear();
			file = path;
			if (path != null && File.Exists(path))
				foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
					values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.ContainsKey(key) ? values[key] : defaultValue;
		}

		public static void SetInt(string key, int value) { SetString(key, "" + value); }

		public static void SetString(string key, string value)
		{
			values[key] = value;
			// Every change is written to the file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or a normal quit.
			if (file != null)
				File.WriteAllText(file, Text() + "\n");
		}

		public static string Text() { return string.Join("\n", values.Select(p => p.Key + "=" + p.Value)); }
	}
}

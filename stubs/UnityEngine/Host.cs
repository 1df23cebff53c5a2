// Stand-in for the Unity engine (not Unity itself): the player loop that a host drives. It holds
// the scenes in build order, runs frames, feeds taps, keys and clicks, and lists the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static string pendingScene;
		static GameObject clicked;
		public static readonly List<string> log = new List<string>();
		public static Action<string> echo;

		public static void Log(string message)
		{
			log.Add(message);
			if (echo != null)
				echo(message);
		}

		/// <summary>A clean engine: no scenes, objects, input, log or saved prefs; normal time on Android.</summary>
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			scenes.Clear();
			log.Clear();
			GUI.drawn.Clear();
			pendingScene = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.platform = RuntimePlatform.Android;
			Application.quit = false;
			PlayerPrefs.Open(null);
		}

		/// <summary>Registers a scene in build order with the method that builds it.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void Load(string name)
		{
			Application.LoadLevel(name);
			LoadPending();
		}

		static void LoadPending()
		{
			if (pendingScene == null)
				return;
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = scenes.FindIndex(s => s.Key == pendingScene);
			Application.loadedLevelName = pendingScene;
			pendingScene = null;
			Log("Scene: " + Application.loadedLevelName);
			scenes[Application.loadedLevel].Value();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Running(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void CallAll(string methodName)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && Running(behaviour))
					Call(behaviour, methodName, null);
		}

		/// <summary>One frame of the given length; scaled time moves by it times timeScale.</summary>
		public static void Frame(float step = 1 / 30f)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.started && Running(behaviour)) {
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			if (clicked != null)
				foreach (string mouse in new[] { "OnMouseEnter", "OnMouseUp", "OnMouseExit" })
					foreach (MonoBehaviour behaviour in clicked.components.OfType<MonoBehaviour>().Where(Running).ToList())
						Call(behaviour, mouse, null);
			clicked = null;
			CallAll("Update");
			List<KeyValuePair<float, Action>> due = invokes.Where(i => i.Key <= Time.time).ToList();
			invokes.RemoveAll(due.Contains);
			due.ForEach(i => i.Value());
			CallAll("LateUpdate");
			GUI.drawn.Clear();
			GUI.groups.Clear();
			CallAll("OnGUI");
			Input.touches.Clear();
			Input.keys.Clear();
			LoadPending();
		}

		/// <summary>A touch that begins in one frame and ends at the same point in the next, in pixels from the bottom-left.</summary>
		public static void Tap(float x, float y)
		{
			foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
				Input.touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
				Frame();
			}
		}

		/// <summary>The key is down and held for one frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.keys.Add(key);
			Frame();
		}

		/// <summary>The mouse enters the object, is released on it and leaves it, in one frame.</summary>
		public static void Click(GameObject target)
		{
			clicked = target;
			Frame();
		}

		/// <summary>Calls the method by name, public or private; an exception is logged and the frame goes on.</summary>
		internal static bool Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try {
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Log("Exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		/// <summary>The scene, the time scale, each active object and what the last OnGUI drew.</summary>
		public static string Show()
		{
			List<string> lines = new List<string> { "scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale };
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy)) {
				string line = o.name + " " + o.transform.position;
				if (o.guiTexture != null)
					line += " texture " + o.guiTexture.texture;
				if (o.guiText != null)
					line += " text \"" + o.guiText.text + "\" " + o.guiText.color;
				lines.Add(line);
			}
			lines.AddRange(GUI.drawn.Select(d => "GUI " + d));
			return string.Join("\n", lines);
		}
	}
}

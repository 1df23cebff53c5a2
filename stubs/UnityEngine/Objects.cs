// Stand-in for the Unity engine (not Unity itself): game objects, components and behaviours,
// written from what the project's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// <summary>Created active in the current scene, with a Transform.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		/// <summary>Active itself and under active parents only.</summary>
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// This only sets the flag. Unity also calls OnEnable and OnDisable on the object's scripts
		/// when their active state changes, which this stub never does.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method, public or private, on each MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				found |= Host.Call(behaviour, methodName, value);
			if (!found)
				Host.Log("Error: SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the method after the given seconds of scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new KeyValuePair<float, System.Action>(Time.time + time, () => Host.Call(this, methodName, null)));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		public Transform parent;
		/// <summary>
		/// eulerAngles is the same field as localEulerAngles here, and a parent changes neither
		/// this nor position. In Unity, world rotation and position combine with the parent's
		/// transform.
		/// </summary>
		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public void Play()
		{
			if (!mute)
				Host.Log("Sound: " + name);
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class Animation : Behaviour
	{
		public List<AnimationClip> clips = new List<AnimationClip>();
		float endTime;
		public bool isPlaying { get { return Time.time < endTime; } }

		/// <summary>Plays one of the clips given to it for its length, in scaled time.</summary>
		public bool Play(string clipName)
		{
			AnimationClip clip = clips.FirstOrDefault(c => c.name == clipName);
			if (clip == null) {
				Host.Log("Error: no clip " + clipName + " on " + name);
				return false;
			}
			endTime = Time.time + clip.length;
			return true;
		}
	}
}

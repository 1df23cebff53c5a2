// Stand-in for the iTween tweening plug-in (not the plug-in itself): Hash, ScaleTo, MoveTo and Stop,
// written from the project's calls. A tween is a component on its target, run on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutSine }

	static readonly List<iTween> running = new List<iTween>();
	string property;
	Vector3 from, to;
	float time, delay, elapsed;
	EaseType easeType;
	bool begun;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Begin(target, args, "scale"); }

	public static void MoveTo(GameObject target, Hashtable args) { Begin(target, args, "position"); }

	/// <summary>Stops the tweens running on that object.</summary>
	public static void Stop(GameObject target) {
		foreach (iTween tween in running.FindAll(t => t.gameObject == target))
			tween.Finish();
	}

	static void Begin(GameObject target, Hashtable args, string property) {
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.to = (Vector3)args[property];
		tween.time = Convert.ToSingle(args["time"]);
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		// Without an easeType this stub runs linear, unlike iTween, whose default is easeOutExpo.
		// Only the property, time, delay and easeType keys are read.
		tween.easeType = args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.linear;
		running.Add(tween);
	}

	void Finish() {
		enabled = false;
		running.Remove(this);
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun)
			from = property == "scale" ? transform.localScale : transform.position;
		begun = true;
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		if (easeType == EaseType.easeOutSine)
			t = (float)Math.Sin(t * Math.PI / 2);
		Vector3 value = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		if (property == "scale")
			transform.localScale = value;
		else
			transform.position = value;
		if (elapsed - delay >= time)
			Finish();
	}
}

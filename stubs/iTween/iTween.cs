// Stand-in for the iTween tween library: MoveTo / ScaleTo on the game clock, Hash, StopByName.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static List<iTween> live = new List<iTween>();
	static int created;

	bool isScale;
	bool isLocal;
	string tweenName;
	float time;
	float delay;
	Func<float, float> ease;
	bool hasX, hasY;
	float toX, toY;
	Vector3 from;
	float elapsed;
	bool started;
	bool stopped;
	int order;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	/// <summary>Stops every tween of that name, on any object.</summary>
	public static void StopByName(string name)
	{
		foreach (iTween t in live.ToArray()) if (t.tweenName == name) t.Stop();
	}

	static void Launch(GameObject target, Hashtable args, bool isScale)
	{
		iTween t = target.AddComponent<iTween>();
		t.isScale = isScale;
		t.isLocal = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		t.tweenName = args.ContainsKey("name") ? args["name"].ToString() : null;
		t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		t.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		t.ease = Ease(args.ContainsKey("easetype") ? args["easetype"].ToString() : "");
		// Only x and y are read; other keys such as z, position, oncomplete or looptype are
		// ignored here, while iTween acts on them.
		t.hasX = args.ContainsKey("x");
		t.hasY = args.ContainsKey("y");
		if (t.hasX) t.toX = Convert.ToSingle(args["x"]);
		if (t.hasY) t.toY = Convert.ToSingle(args["y"]);
		t.order = ++created;
		live.Add(t);
	}

	void Stop()
	{
		stopped = true;
		live.Remove(this);
		Destroy(this);
	}

	void OnDestroy()
	{
		live.Remove(this);
	}

	Vector3 current
	{
		get { return isScale ? transform.localScale : isLocal ? transform.localPosition : transform.position; }
		set
		{
			if (isScale) transform.localScale = value;
			else if (isLocal) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (stopped) return;
		elapsed += Time.deltaTime;
		if (!started)
		{
			if (elapsed < delay) return;
			elapsed -= delay;
			started = true;
			from = current;
			// A tween that starts moving stops the older ones of its kind on this object.
			foreach (iTween t in live.ToArray())
				if (t != this && t.gameObject == gameObject && t.isScale == isScale && t.order < order) t.Stop();
		}
		float p = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
		float e = ease(p);
		Vector3 v = current;
		if (hasX) v.x = p >= 1f ? toX : from.x + (toX - from.x) * e;
		if (hasY) v.y = p >= 1f ? toY : from.y + (toY - from.y) * e;
		current = v;
		if (p >= 1f) Stop();
	}

	// "easeIn" curves of the eases the game uses; easeOut is made from them.
	static readonly Dictionary<string, Func<float, float>> curves = new Dictionary<string, Func<float, float>>
	{
		{ "Expo", t => t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1)) },
		{ "Circ", t => 1f - (float)Math.Sqrt(1 - t * t) },
		{ "Elastic", t => t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3)) },
		{ "Bounce", t => 1f - BounceOut(1f - t) },
	};

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	/// <summary>The curve for an easetype name such as "easeOutExpo" or "linear"; unknown names get easeOutExpo.</summary>
	static Func<float, float> Ease(string name)
	{
		if (name == "linear") return t => t;
		Func<float, float> f;
		if (name.StartsWith("easeIn") && curves.TryGetValue(name.Substring(6), out f)) return f;
		// Names such as easeInOutExpo, or curves missing from the table such as Quad, also fall
		// back to easeOutExpo here, while iTween has its own curve for each.
		if (!(name.StartsWith("easeOut") && curves.TryGetValue(name.Substring(7), out f))) f = curves["Expo"];
		return t => 1 - f(1 - t);
	}
}

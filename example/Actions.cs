using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's actions, one a line: wait, tap, type, net, show.</summary>
public static class Actions
{
	public static void Do(string line)
	{
		line = line.Trim();
		if (line == "" || line.StartsWith("#")) return;
		string[] w = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0]) {
			case "wait": Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); return;
			case "tap": if (w.Length >= 3) { string[] m = w[2].Split(new[] { ' ' }, 2); Tap(w[1], m[0], m.Length > 1 ? m[1].Trim() : null); return; } break;
			case "type": if (w.Length >= 2) { Type(w[1], w.Length > 2 ? w[2] : ""); return; } break;
			case "net": if (w.Length == 2 && (w[1] == "on" || w[1] == "off")) {
				Application.internetReachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; return; } break;
			case "show": Show(); return;
		}
		Console.WriteLine("unknown action: " + line);
	}

	static void Tap(string name, string method, string arg)
	{
		GameObject go = Host.Find(name);
		if (go == null) { Console.WriteLine("no object " + name); return; }
		bool called = false;
		// The object's scripts, then the object itself (a button that calls SetActive on its panel).
		foreach (object c in go.GetComponents<MonoBehaviour>().Append<object>(go)) {
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
			if (m == null) continue;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg == null ? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null)
				: Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) };
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
			called = true;
		}
		if (!called) Console.WriteLine("no method " + method + " on " + name);
	}

	static void Type(string name, string text)
	{
		GameObject go = Host.Find(name);
		InputField field = go != null ? go.GetComponent<InputField>() : null;
		if (field == null) Console.WriteLine("no input field " + name);
		else field.text = text;
	}

	// The active screens (active objects named ui_* or *Screen) and the texts shown on each; texts on no screen last;
	// then what is in play.
	static void Show()
	{
		GameObject[] live = Host.Objects.Where(g => g.activeInHierarchy).ToArray();
		foreach (GameObject screen in live.Where(g => IsScreen(g.name)).Concat(new GameObject[] { null })) {
			string texts = string.Join(" | ", live.Where(g => g.GetComponent<Text>() != null && g.GetComponent<Text>().text != "" && Screen(g) == screen)
				.Select(g => g.name + ": " + g.GetComponent<Text>().text));
			if (screen != null) Console.WriteLine("screen " + screen.name + (texts == "" ? "" : " -- " + texts));
			else if (texts != "") Console.WriteLine("texts -- " + texts);
		}
		string play = string.Join(" | ", live.Select(InPlay).Where(s => s != null));
		if (play != "") Console.WriteLine("in play -- " + play);
	}

	// What the player acts on, if g is one: the table's bawang and decoys, mini game 1's faces and their sprites,
	// mini game 2's plates with what they hold and its player's x, flappy's hero and rings where they are.
	static string InPlay(GameObject g)
	{
		Vector3 p = g.transform.position;
		if (g.transform.parent != null && g.transform.parent.name == "AppearanceControl") return g.name;
		if (g.GetComponent<clickHead>() != null) return g.name + " " + g.GetComponent<clickHead>().mainImage.sprite?.name;
		if (g.tag == "bawangMinigame") return g.name + " x " + p.x.ToString("F2") + " " + string.Join(" ", Enumerable.Range(0, g.transform.childCount)
			.Select(g.transform.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.name));
		if (g.name == "minigame2Player") return g.name + " x " + p.x.ToString("F2");
		if (g.name == "flappyHero" || g.tag == "flappyRing") return g.name + " " + new Vector2(p.x, p.y);
		return null;
	}

	static readonly string[] overlays = { "noNetwork", "disconnectedMe", "disconnectedEnemy", "weakInternetMe", "weakInternetEnemy", "tapToStartGmObj" };

	static bool IsScreen(string n) { return n.StartsWith("ui_") || n.EndsWith("Screen") || n.EndsWith("screen") || overlays.Contains(n); }

	// The nearest enclosing screen (the object itself counts), null if none.
	static GameObject Screen(GameObject g)
	{
		for (Transform t = g.transform; t != null; t = t.parent) if (IsScreen(t.gameObject.name)) return t.gameObject;
		return null;
	}
}

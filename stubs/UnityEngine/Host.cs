// Stand-in for the Unity engine: the player loop the host drives (scenes, lifecycle by reflection, frames, invokes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Invocation { public MonoBehaviour target; public string method; public double due; public float repeat; public long seq; }

		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static bool building, inFrame;
		static int pendingScene = -1;
		static long lastSeq;
		internal static double now, fixedNow;

		/// <summary>Exceptions thrown by scripts; like the engine, they are logged and the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Every live GameObject, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/// <summary>The first live GameObject of that name, active or not; null if none.</summary>
		public static GameObject Find(string name) { return objects.FirstOrDefault(g => g.name == name); }

		/// <summary>What a scene file would load: build creates the objects with the plain API.</summary>
		public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene with the lifecycle suspended,
		/// then runs Awake/OnEnable on its active objects and queues their Starts. Inside a frame: at its end.</summary>
		public static void LoadScene(int buildIndex)
		{
			if (inFrame) { pendingScene = buildIndex; return; }
			Action build;
			if (!scenes.TryGetValue(buildIndex, out build)) throw new ArgumentException("No scene registered at build index " + buildIndex);
			foreach (GameObject go in objects.ToArray())
				if (go && go.transform.parent == null && !go.keepOnLoad) DestroyObject(go, true);
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray())
				if (go && go.transform.parent == null) Sync(go);
		}

		/// <summary>One frame of 1/60 s: pending Starts, FixedUpdate and physics every 0.02 s of game time, Update,
		/// due invokes, then a scene load asked for during the frame.</summary>
		public static void Frame()
		{
			inFrame = true;
			try
			{
				RunStarts();
				float dt = Time.timeScale / 60f;
				now += dt;
				while (fixedNow + Time.fixedDeltaTime <= now + 1e-6)
				{
					fixedNow += Time.fixedDeltaTime;
					Time.deltaTime = Time.fixedDeltaTime;
					Broadcast("FixedUpdate");
					Physics2D.Step(Time.fixedDeltaTime);
				}
				Time.deltaTime = dt;
				RunStarts();
				Broadcast("Update");
				RunInvokes();
			}
			finally { inFrame = false; }
			if (pendingScene >= 0)
			{
				int index = pendingScene;
				pendingScene = -1;
				LoadScene(index);
			}
		}

		/// <summary>Frame() for that many seconds (seconds * 60 frames).</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds * 60.0);
			for (int i = 0; i < frames; i++) Frame();
		}

		/// <summary>For tests: every object gone (kept ones too), no scenes, clock at 0, timeScale 1, no invokes,
		/// internet reachable.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			objects.Clear();
			components.Clear();
			pendingStarts.Clear();
			invokes.Clear();
			scenes.Clear();
			Errors.Clear();
			Physics2D.contacts.Clear();
			pendingScene = -1;
			building = inFrame = false;
			now = fixedNow = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		internal static long NextSeq() { return ++lastSeq; }

		internal static IEnumerable<GameObject> Subtree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Subtree(child.gameObject)) yield return go;
		}

		// Brings every script under go in line with its state: Awake the first time its object is active,
		// OnEnable when it becomes active and enabled (then Start is queued), OnDisable when it stops being so.
		internal static void Sync(GameObject go)
		{
			if (building) return;
			foreach (GameObject g in Subtree(go).ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour) Sync((MonoBehaviour)c);
		}

		internal static void Sync(MonoBehaviour b)
		{
			if (building || b.destroyed) return;
			if (!b.hasAwoken && b.gameObject.activeInHierarchy) { b.hasAwoken = true; Call(b, "Awake"); }
			bool live = !b.destroyed && b.isEnabled && b.gameObject.activeInHierarchy;
			if (live && !b.isLive)
			{
				b.isLive = true;
				Call(b, "OnEnable");
				if (!b.hasStarted && !pendingStarts.Contains(b)) pendingStarts.Add(b);
			}
			else if (!live && b.isLive)
			{
				b.isLive = false;
				Call(b, "OnDisable");
			}
		}

		static void RunStarts()
		{
			while (pendingStarts.Count > 0)
			{
				List<MonoBehaviour> batch = pendingStarts.OrderBy(b => b.seq).ToList();
				pendingStarts.Clear();
				foreach (MonoBehaviour b in batch)
					if (b.isLive && !b.hasStarted && !b.destroyed) { b.hasStarted = true; Call(b, "Start"); }
			}
		}

		static void Broadcast(string method)
		{
			foreach (Component c in components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && b.isLive && b.hasStarted && !b.destroyed) Call(b, method);
			}
		}

		internal static void DestroyObject(GameObject go, bool callbacks)
		{
			GameObject[] tree = Subtree(go).ToArray();
			if (callbacks)
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour) Finish((MonoBehaviour)c);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.transform.parentTransform = null;
			foreach (GameObject g in tree)
			{
				foreach (Component c in g.components) Forget(c);
				g.destroyed = true;
				objects.Remove(g);
			}
		}

		internal static void DestroyComponent(Component c, bool callbacks)
		{
			if (callbacks && c is MonoBehaviour) Finish((MonoBehaviour)c);
			c.gameObject.components.Remove(c);
			Forget(c);
		}

		static void Finish(MonoBehaviour b)
		{
			if (b.isLive) { b.isLive = false; Call(b, "OnDisable"); }
			if (b.hasAwoken) Call(b, "OnDestroy");
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			components.Remove(c);
			invokes.RemoveAll(i => i.target == c);
			pendingStarts.Remove(c as MonoBehaviour);
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			if (FindMethod(target.GetType(), method) == null)
			{
				Debug.LogWarning("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
				return;
			}
			invokes.Add(new Invocation { target = target, method = method, due = now + delay, repeat = repeat, seq = NextSeq() });
		}

		internal static void CancelInvokes(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}

		// Due invokes in time order; ones added while this runs wait for the next frame.
		static void RunInvokes()
		{
			long limit = lastSeq;
			while (true)
			{
				Invocation next = null;
				foreach (Invocation i in invokes)
					if (i.seq <= limit && i.due <= now + 1e-5 && (next == null || i.due < next.due || (i.due == next.due && i.seq < next.seq)))
						next = i;
				if (next == null) return;
				if (next.repeat > 0f) next.due += next.repeat;
				else invokes.Remove(next);
				Call(next.target, next.method);
			}
		}

		// The method of that name with at most one parameter, private too, from the script's class up to MonoBehaviour.
		static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(name, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return byName[name] = found;
		}

		/// <summary>Calls the named method if the script has it (false if not); an exception it throws is logged.</summary>
		internal static bool Call(MonoBehaviour target, string name, object arg = null)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
				args = new[] { arg == null && ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : arg };
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Debug.LogError(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + name + ": " + e.InnerException.Message
					+ Environment.NewLine + e.InnerException.StackTrace);
			}
			return true;
		}
	}
}

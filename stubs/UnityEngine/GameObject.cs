// Stand-in for the Unity engine: GameObject, a named, tagged node holding components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keepOnLoad;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Host.Sync(this);
		}

		/// <summary>Sets the object and all its descendants active or inactive.</summary>
		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject go in Host.Subtree(this)) go.active = state;
			Host.Sync(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		/// <summary>Adds a component; at run time its Awake and OnEnable run at once if the object is active.</summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour) Host.Sync((MonoBehaviour)c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			c.seq = Host.NextSeq();
			components.Add(c);
			Host.components.Add(c);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		/// <summary>Calls the named method (private too) on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) received |= Host.Call((MonoBehaviour)c, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}
	}
}

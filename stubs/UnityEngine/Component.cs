// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (enabled, Invoke, print).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal long seq;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour) Host.Sync((MonoBehaviour)this);
			}
		}
	}

	/// <summary>A script. The engine calls Awake, OnEnable, Start, Update, FixedUpdate, OnDisable, OnDestroy
	/// and the 2D trigger/collision messages by name, private ones too.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool hasAwoken, hasStarted, isLive;

		public static void print(object message) { Debug.Log(message); }

		/// <summary>Calls the named method after the given seconds of game time (also while the object is inactive).</summary>
		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, 0f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke() { Host.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { Host.CancelInvokes(this, methodName); }
	}
}

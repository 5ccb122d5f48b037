// Stand-in for the Unity engine: Object, the base of everything in a scene (null semantics, Instantiate, Destroy, Find).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Like the engine, a destroyed object compares equal to null and converts to false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Unlike Unity's Equals, which treats a destroyed object as equal to null, this compares
		/// references only, so a destroyed object's Equals(null) is false here even though == null
		/// is true.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		/// <summary>A deep copy of a GameObject (or of a component's GameObject) with its children and components.
		/// References into the copied hierarchy point at the copies; other references are shared.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
			Host.Sync(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.parentTransform = parent;
			if (parent != null) parent.children.Add(copy.transform);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					var cc = (Component)Activator.CreateInstance(c.GetType());
					map[c] = cc;
					copy.Attach(cc);
					if (c is Behaviour) ((Behaviour)cc).isEnabled = ((Behaviour)c).isEnabled;
				}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		// Every instance field declared below the engine's Behaviour/Component bases, public or private.
		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			// This walks every instance field, private and unserialized ones included, and
			// CopyValue shares any reference it cannot copy; Unity's Instantiate copies only
			// serialized fields.
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, CopyValue(f.GetValue(from), map));
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || value is Delegate || value.GetType().IsValueType) return value;
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
			Type type = value.GetType();
			if (value is Array)
			{
				var array = (Array)value;
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map));
				return list;
			}
			if (Attribute.IsDefined(type, typeof(SerializableAttribute)))
			{
				object copy = Activator.CreateInstance(type);
				CopyFields(value, copy, type, map);
				return copy;
			}
			return value;
		}

		/// <summary>Destroys a GameObject (with its children) or a component at once; its invokes are dropped.</summary>
		public static void Destroy(Object obj)
		{
			// A Transform is ignored here without a message, while Unity logs an error for it.
			if (!obj) return;
			if (obj is GameObject) Host.DestroyObject((GameObject)obj, true);
			else if (!(obj is Transform)) Host.DestroyComponent((Component)obj, true);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type) { return Found(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = Found(type).ToArray();
			Array array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}

		// Only objects on active GameObjects, as in the engine.
		static IEnumerable<Object> Found(Type type)
		{
			if (type == typeof(GameObject)) return Host.objects.Where(g => g.activeInHierarchy).Cast<Object>();
			return Host.components.Where(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy).Cast<Object>();
		}
	}
}

/*
 * Fill takes each field that Fields returns, leaves set values alone, and builds a value for each
 * null one through Make. It also fills null slots of arrays and recurses into nested serializable
 * values that are already set. Fields walks the base chain, Fillable and IsNested decide which
 * types can be made, and Make parents every new scene object under owner.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Gives every empty inspector field of a script (or of a nested [Serializable] class) a blank placeholder
/// named after the field, as the scene file would hold: objects, components on child objects, clips, sprites.
/// </summary>
public static class Filler
{
	public static void Fill(object target, GameObject owner)
	{
		if (target == null) return;
		foreach (FieldInfo f in Fields(target.GetType())) {
			object v = f.GetValue(target);
			Type t = f.FieldType;
			if (t.IsArray) {
				Type e = t.GetElementType();
				if (!Fillable(e)) continue;
				// A null array becomes a one-element array, so a caller that needs more slots sets
				// the array's length before filling. Each null slot is named after the field plus
				// its index, so a field named heroes gets heroes0.
				Array a = (Array)v ?? Array.CreateInstance(e, 1);
				for (int i = 0; i < a.Length; i++)
					if (a.GetValue(i) == null) a.SetValue(Make(e, f.Name + i, owner), i);
					else if (IsNested(e)) Fill(a.GetValue(i), owner);
				f.SetValue(target, a);
			}
			else if (v == null && Fillable(t)) f.SetValue(target, Make(t, f.Name, owner));
			else if (v != null && IsNested(t)) Fill(v, owner);
		}
	}

	static FieldInfo[] Fields(Type t)
	{
		var list = new System.Collections.Generic.List<FieldInfo>();
		// The walk stops at the first UnityEngine type, so the fields that MonoBehaviour and its
		// engine bases declare are never touched.
		for (; t != null && !IsEngine(t) && t != typeof(object); t = t.BaseType)
			list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField), true)));
		return list.ToArray();
	}

	static bool IsEngine(Type t)
	{
		return t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
	}

	static bool IsNested(Type t)
	{
		// A nested group needs a public parameterless constructor, because Make builds it with
		// Activator.CreateInstance and then fills it.
		return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !IsEngine(t)
			&& !typeof(UnityEngine.Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;
	}

	static bool Fillable(Type t)
	{
		return !t.IsAbstract && (t == typeof(GameObject) || typeof(UnityEngine.Object).IsAssignableFrom(t) || IsNested(t));
	}

	static object Make(Type t, string name, GameObject owner)
	{
		if (IsNested(t)) {
			object o = Activator.CreateInstance(t);
			Fill(o, owner);
			return o;
		}
		if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) {
			GameObject go = new GameObject(name);
			go.transform.parent = owner.transform;
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			return go.AddComponent(t);
		}
		// Engine assets that are not components, such as clips and sprites, are built through
		// their constructor, even a non-public one, and named after the field.
		UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(t, true);
		blank.name = name;
		return blank;
	}
}

// Stand-in for the Unity engine: Transform (hierarchy, local and world position, scale, rotation).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>World position = parent's position + localPosition scaled by the parents' scale (rotation is
	/// kept but does not turn children).</summary>
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		/// <summary>Moves this object under newParent (null: a root); worldPositionStays keeps its world position.
		/// Joining an inactive parent disables its scripts, joining an active one enables them.</summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays) position = world;
			Host.Sync(gameObject);
		}

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPosition;
				Vector3 p = parentTransform.position, s = parentTransform.lossyScale, l = localPosition;
				return new Vector3(p.x + l.x * s.x, p.y + l.y * s.y, p.z + l.z * s.z);
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 p = parentTransform.position, s = parentTransform.lossyScale;
				localPosition = new Vector3(Unscale(value.x - p.x, s.x), Unscale(value.y - p.y, s.y), Unscale(value.z - p.z, s.z));
			}
		}

		static float Unscale(float offset, float scale) { return scale == 0f ? offset : offset / scale; }
	}
}

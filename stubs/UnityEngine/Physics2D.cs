// Stand-in for the Unity engine: 2D physics (Rigidbody2D under gravity, box overlaps sending trigger/collision messages).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>Degrees per second.</summary>
		public float angularVelocity;
		/// <summary>A kinematic body is not moved by gravity or forces.</summary>
		public bool isKinematic;
		public float gravityScale = 1f;
		internal Vector2 force;
		internal float torque;

		/// <summary>A force (mass 1) applied over the next physics step.</summary>
		public void AddForce(Vector2 force) { this.force += force; }
		public void AddTorque(float torque) { this.torque += torque; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box: size and offset scaled by the object's world scale.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
		public Vector2 offset;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
	}

	public static class Physics2D
	{
		const float Gravity = -9.81f;
		internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// One step: dynamic bodies move (stopping at the first solid static box they run into), then boxes that
		// start to overlap get OnTriggerEnter2D / OnCollisionEnter2D, and triggers that part get OnTriggerExit2D.
		internal static void Step(float dt)
		{
			List<BoxCollider2D> boxes = Host.components.OfType<BoxCollider2D>()
				.Where(b => b.isEnabled && b.gameObject.activeInHierarchy).ToList();
			var blocked = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			foreach (Rigidbody2D body in Host.components.OfType<Rigidbody2D>().Where(r => r.gameObject.activeInHierarchy).ToList())
				Move(body, dt, boxes, blocked);

			contacts.RemoveWhere(p => !boxes.Contains(p.Item1) || !boxes.Contains(p.Item2));
			var events = new List<Action>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject) continue;
					var pair = (a, b);
					// Any two overlapping enabled boxes are reported here, even when neither has a
					// Rigidbody2D; Unity sends trigger and collision messages only when at least
					// one side has one.
					bool touching = Overlap(a, b) || blocked.Contains(pair) || blocked.Contains((b, a));
					bool trigger = a.isTrigger || b.isTrigger;
					if (touching && contacts.Add(pair))
					{
						if (trigger) events.Add(() => { Send(a.gameObject, "OnTriggerEnter2D", b); Send(b.gameObject, "OnTriggerEnter2D", a); });
						else events.Add(() =>
						{
							Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject, collider = b });
							Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject, collider = a });
						});
					}
					else if (!touching && contacts.Remove(pair) && trigger)
						events.Add(() => { Send(a.gameObject, "OnTriggerExit2D", b); Send(b.gameObject, "OnTriggerExit2D", a); });
				}
			foreach (Action e in events) e();
		}

		static void Move(Rigidbody2D body, float dt, List<BoxCollider2D> boxes, HashSet<(BoxCollider2D, BoxCollider2D)> blocked)
		{
			Vector2 force = body.force;
			float torque = body.torque;
			body.force = Vector2.zero;
			body.torque = 0f;
			// A kinematic body is not moved even by its own velocity here; in Unity a kinematic
			// body still moves at its velocity.
			if (body.isKinematic) return;
			Transform t = body.transform;
			body.velocity = body.velocity + (new Vector2(0f, Gravity * body.gravityScale) + force) * dt;
			body.angularVelocity += torque * dt * (float)(180.0 / Math.PI);
			List<BoxCollider2D> mine = boxes.Where(b => !b.isTrigger && BodyOf(b) == body).ToList();
			// Only static or kinematic boxes block a body, so two dynamic bodies pass through each
			// other here, unlike Unity.
			List<BoxCollider2D> solids = boxes.Where(b => !b.isTrigger && IsStatic(b)).ToList();
			var before = new HashSet<(BoxCollider2D, BoxCollider2D)>(
				from m in mine from s in solids where Overlap(m, s) select (m, s));
			Vector3 start = t.position;
			t.position = start + new Vector3(body.velocity.x * dt, body.velocity.y * dt, 0f);
			float angle = 2f * (float)(Math.Atan2(t.rotation.z, t.rotation.w) * 180.0 / Math.PI);
			t.rotation = Quaternion.Euler(0f, 0f, angle + body.angularVelocity * dt);
			// A body that runs into a solid static box lands: it stops where it touches the box.
			Func<bool> hitsNew = () => mine.Any(m => solids.Any(s => !before.Contains((m, s)) && Overlap(m, s)));
			if (!hitsNew()) return;
			Vector3 step = t.position - start;
			float lo = 0f, hi = 1f;
			for (int i = 0; i < 12; i++)
			{
				t.position = start + step * ((lo + hi) / 2f);
				if (hitsNew()) hi = (lo + hi) / 2f; else lo = (lo + hi) / 2f;
			}
			t.position = start + step * hi;
			foreach (BoxCollider2D m in mine)
				foreach (BoxCollider2D s in solids)
					if (!before.Contains((m, s)) && Overlap(m, s)) blocked.Add((m, s));
			t.position = start + step * lo;
			body.velocity = Vector2.zero;
		}

		static Rigidbody2D BodyOf(Collider2D c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				Rigidbody2D body = t.gameObject.GetComponent<Rigidbody2D>();
				if (body) return body;
			}
			return null;
		}

		static bool IsStatic(Collider2D c)
		{
			Rigidbody2D body = BodyOf(c);
			return !body || body.isKinematic;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			Vector3 pa = a.transform.position, pb = b.transform.position;
			float ax = pa.x + a.offset.x * sa.x, ay = pa.y + a.offset.y * sa.y;
			float bx = pb.x + b.offset.x * sb.x, by = pb.y + b.offset.y * sb.y;
			return Math.Abs(ax - bx) * 2f < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
				&& Math.Abs(ay - by) * 2f < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
		}

		static void Send(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Host.Call((MonoBehaviour)c, message, arg);
		}
	}
}

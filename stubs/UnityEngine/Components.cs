// Stand-in for the engine's built-in components: colliders, rigid bodies, renderers, cameras, animation and
// particles. They keep their state; nothing is drawn and no physics engine runs (Physics.Raycast finds nothing).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
	}
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }

	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Rigidbody : Component { public Vector3 velocity, angularVelocity; public bool isKinematic, useGravity = true; }

	public struct RaycastHit { public Collider collider; public Vector3 point; public float distance; }

	/// <summary>No physics engine: bodies move by their velocity (and fall), and a contact message goes out when two boxes first meet.</summary>
	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Step(IEnumerable<GameObject> live, float dt)
		{
			List<GameObject> active = live.Where(g => g.activeInHierarchy).ToList();
			foreach (Rigidbody body in active.SelectMany(g => g.GetComponents<Rigidbody>()).Where(b => !b.isKinematic))
			{
				if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * dt;
				body.transform.position += body.velocity * dt;
			}
			var colliders = active.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).Select(c => (c, body: c.attachedRigidbody)).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i].c, b = colliders[j].c;
					// Only a first touch raises a message; unlike Unity, no OnCollisionStay,
					// OnCollisionExit, OnTriggerStay or OnTriggerExit is ever sent.
					if (colliders[i].body is null && colliders[j].body is null || ReferenceEquals(colliders[i].body, colliders[j].body) || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Contact(a, b);
					Contact(b, a);
				}
			touching = now;
		}

		static void Contact(Collider self, Collider other)
		{
			if (self == null || other == null || !self.gameObject.activeInHierarchy) return;
			bool trigger = self.isTrigger || other.isTrigger;
			object message = trigger ? (object)other : new Collision(other);
			GameObject target = self.attachedRigidbody != null ? self.attachedRigidbody.gameObject : self.gameObject;
			self.gameObject.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", message);
			if (target != self.gameObject) target.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", message);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Box(a, out Vector3 ca, out Vector3 ha);
			Box(b, out Vector3 cb, out Vector3 hb);
			// Every collider is an axis-aligned box here, with rotation ignored and a collider
			// that is not a box taken as a unit cube; Unity uses each collider's real, rotated
			// shape.
			return Mathf.Abs(ca.x - cb.x) <= ha.x + hb.x && Mathf.Abs(ca.y - cb.y) <= ha.y + hb.y && Mathf.Abs(ca.z - cb.z) <= ha.z + hb.z;
		}

		static void Box(Collider c, out Vector3 center, out Vector3 half)
		{
			BoxCollider box = c as BoxCollider;
			center = c.transform.TransformPoint(box != null ? box.center : Vector3.zero);
			Vector3 s = Vector3.Scale(c.transform.lossyScale, box != null ? box.size : Vector3.one) * 0.5f;
			half = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
		{
			// Never hits, unlike Unity, which tests the ray against the colliders in the scene.
			hit = default(RaycastHit);
			return false;
		}
	}

	public class Renderer : Component { public bool enabled = true; public Material material = new Material(); }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f, nearClipPlane = 0.3f;
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
		/// <summary>Screen pixels to world units, as an orthographic camera that looks along +z maps them.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / Screen.height;
			return transform.position + transform.rotation * new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class AnimationClip : Object { public float length = 1f; public AnimationEvent[] events = new AnimationEvent[0]; }
	public class AudioClip : Object { public float length = 1f; }
	/// <summary>No speaker here: keeps its clip and whether it plays; a paused source plays on from Play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Pause or Stop, whereas Unity clears it when a clip that does
		/// not loop reaches its end.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}
	public class AnimationState { public string name; public float time, speed = 1f, normalizedTime; public AnimationClip clip; }
	public class AnimationEvent { public string stringParameter, functionName; public float time; }

	/// <summary>Keeps which clip plays and for how long; a clip that is not looped stops after its length. A clip's events go to
	/// the object, by their function's name, in the frame that passes their time.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public AnimationClip[] clips = new AnimationClip[0];
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		float startedAt, sampled;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name, clip = clips.Concat(new[] { clip }).FirstOrDefault(c => c != null && c.name == name) };
				return s;
			}
		}
		public bool isPlaying { get { return playing != null && Time.time - startedAt < (this[playing].clip?.length ?? 0f); } }
		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Returns true even when no clip has that name; Unity returns false when the animation
		/// cannot be played.
		/// </summary>
		public bool Play(string name) { playing = name; startedAt = sampled = Time.time; this[name].time = 0f; return true; }
		internal void Sample()
		{
			float from = sampled - startedAt, to = Time.time - startedAt;
			sampled = Time.time;
			foreach (AnimationEvent e in (playing != null ? this[playing].clip?.events : null) ?? new AnimationEvent[0])
				if (e.time > from && e.time <= to) gameObject.SendMessage(e.functionName, e);
		}
		public void Stop() { playing = null; }
		public void Rewind() { startedAt = Time.time; }
	}

	public class Animator : Behaviour { }

	public class ParticleSystem : Component { public float emissionRate = 10f; }
}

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

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
		{
			hit = default(RaycastHit);
			return false;
		}
	}

	public class Renderer : Component { public bool enabled = true; public Material material = new Material(); }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f, nearClipPlane = 0.3f, fieldOfView = 60f;
		public bool orthographic;
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
		/// <summary>Screen pixels to world units, as an orthographic camera that looks along +z maps them.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / Screen.height;
			return transform.position + transform.rotation * new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class AnimationClip : Object { public float length = 1f; }
	public class AudioClip : Object { public float length = 1f; }
	/// <summary>No speaker here: keeps its clip and whether it plays; a paused source plays on from Play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}
	public class AnimationState { public string name; public float time, speed = 1f, normalizedTime; public AnimationClip clip; }
	public class AnimationEvent { public string stringParameter; public float floatParameter; public int intParameter; }

	/// <summary>Keeps which clip plays and for how long; a clip that is not looped stops after its length.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public AnimationClip[] clips = new AnimationClip[0];
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		float startedAt;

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
		public bool Play(string name) { playing = name; startedAt = Time.time; this[name].time = 0f; return true; }
		public void Stop() { playing = null; }
		public void Rewind() { startedAt = Time.time; }
	}

	public class Animator : Behaviour { }

	public class ParticleSystem : Component { public float emissionRate = 10f; }
}

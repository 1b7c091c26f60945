// Stand-in for the engine's host: the frame loop, messages by name, coroutines, Invoke, Destroy,
// Instantiate and scene loading through builders that the start registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal int frame;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until = -1f;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class SerializeField : Attribute { }

	/// <summary>The engine's part, driven by the start or a test: scenes, frames and the objects alive.</summary>
	public static class EngineHost
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static List<Component> pendingAwake;
		static string pendingLevel;
		static bool inFrame;
		static int sending;

		/// <summary>Seconds of game time that one frame advances.</summary>
		public static float FrameTime = 0.05f;
		public static int FrameCount { get; private set; }
		/// <summary>Network requests (WWW, HTTP.Request) sent and not yet answered.</summary>
		public static int RequestsInFlight;
		public static string LoadedLevel { get; private set; } = "";

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		/// <summary>Runs the builder with Awake and OnEnable held back until its objects and fields are set, as a scene load does.</summary>
		public static T Build<T>(Func<T> builder)
		{
			List<Component> outer = pendingAwake;
			pendingAwake = new List<Component>();
			T result;
			List<Component> built;
			try { result = builder(); }
			finally { built = pendingAwake; pendingAwake = outer; }
			foreach (Component c in built) Wake(c);
			return result;
		}
		public static void Build(Action builder) { Build<object>(() => { builder(); return null; }); }

		/// <summary>Builds a prefab: an object that is never run and is kept across scene loads; Instantiate copies it.</summary>
		public static GameObject Prefab(Func<GameObject> builder)
		{
			List<Component> outer = pendingAwake;
			pendingAwake = new List<Component>();
			try
			{
				GameObject go = builder();
				foreach (Transform t in go.transform.Subtree()) t.gameObject.isAsset = true;
				return go;
			}
			finally { pendingAwake = outer; }
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && !g.isAsset).ToList(); }
		public static IEnumerable<GameObject> Roots() { return Live().Where(g => g.transform.parent == null); }

		internal static void Added(Component c)
		{
			if (c.go.isAsset) return;
			if (pendingAwake != null) pendingAwake.Add(c);
			else Wake(c);
		}

		static void Wake(Component c)
		{
			GameObject go = c.go;
			if (c.destroyed || go.destroyed || go.isAsset || !go.activeInHierarchy) return;
			go.awoken = true;
			if (!(c is MonoBehaviour mb) || mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject root, bool nowActive)
		{
			if (root.isAsset) return;
			foreach (Transform t in root.transform.Subtree().ToList())
			{
				GameObject go = t.gameObject;
				if (t != root.transform && !go.activeSelf) continue;
				if (!nowActive) coroutines.RemoveAll(co => co.owner.go == go);
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (nowActive)
					{
						if (!mb.awoken && pendingAwake != null) pendingAwake.Add(mb);
						else if (!mb.awoken) Wake(mb);
						else if (mb.enabled) Call(mb, "OnEnable");
					}
					else if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
				}
				if (nowActive) go.awoken = true;
			}
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
				methods[(type, name)] = found = list.ToArray();
			}
			return found;
		}

		/// <summary>Calls a message method by name, as the engine does; a returned IEnumerator runs as a coroutine.</summary>
		public static object Call(Component target, string method, object value = null)
		{
			MethodInfo m = Methods(target.GetType(), method).OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
			// A missing method is skipped in silence; Unity's SendMessage, with its default
			// RequireReceiver option, logs an error when no component has the method.
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value ?? DefaultOf(m.GetParameters()[0].ParameterType) };
			object result;
			try { result = m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
			return result is IEnumerator routine && target is MonoBehaviour mb ? StartCoroutine(mb, routine) : result;
		}
		static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

		internal static void Send(GameObject go, string method, object value)
		{
			if (go.destroyed) return;
			// A message is handled as within a frame: what it destroys goes at the frame's end.
			sending++;
			try
			{
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour && !c.destroyed) Call(c, method, value);
			}
			finally { sending--; }
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			if (routine == null) { co.done = true; return co; }
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { co.done = true; Debug.LogException(e); return; }
			object wait = co.routine.Current;
			if (wait is WaitForSeconds w) w.until = Time.time + w.seconds;
			else if (wait is IEnumerator nested && !(wait is Coroutine)) wait = StartCoroutine(co.owner, nested);
			co.waitingFor = wait;
			co.frame = FrameCount;
		}

		static bool Ready(object wait)
		{
			switch (wait)
			{
				case null: return true;
				case WaitForSeconds w: return Time.time >= w.until;
				case Coroutine c: return c.done;
				case WWW www: return www.isDone;
				default: return true;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay) { invokes.Add((owner, method, Time.time + delay)); }

		internal static void Destroy(Object obj, float delay)
		{
			if (obj is null) return;
			// Outside a frame and outside a message, a Destroy with no delay takes effect at once,
			// whereas Unity always waits for the end of the current frame.
			if (delay <= 0 && !inFrame && sending == 0) DestroyNow(obj);
			else doomed.Add((obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				List<Transform> all = go.transform.Subtree().ToList();
				foreach (Transform t in all)
					foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
						if (mb.awoken && !t.gameObject.isAsset)
						{
							if (mb.enabled && t.gameObject.activeInHierarchy) Call(mb, "OnDisable");
							Call(mb, "OnDestroy");
						}
				go.transform.parentTransform?.children.Remove(go.transform);
				foreach (Transform t in all)
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
					objects.Remove(t.gameObject);
				}
				coroutines.RemoveAll(c => c.owner.destroyed);
				invokes.RemoveAll(i => i.owner.destroyed);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.go); return; }
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled && mb.go.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.destroyed = true;
				c.go.components.Remove(c);
				coroutines.RemoveAll(co => co.owner == (object)c);
				invokes.RemoveAll(i => i.owner == (object)c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Copies an object with its children and components; references into the copy point at the copy.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.go;
			// Any other Object, such as a material or a clip, comes back as the same instance,
			// whereas Unity's Instantiate returns a copy of it.
			if (source == null) return original;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> outer = pendingAwake;
			pendingAwake = new List<Component>();
			GameObject copy;
			try
			{
				copy = CopyTree(source, null, map);
				foreach (KeyValuePair<object, object> pair in map.ToList())
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			}
			finally { pendingAwake = outer; }
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.name = source.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)).ToList()) Added(c);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name) { layer = source.layer, tag = source.tag };
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null) copy.transform.SetParent(parent, false);
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component made = (Component)Activator.CreateInstance(c.GetType(), true);
					made.go = copy;
					copy.components.Add(made);
					map[c] = made;
				}
			foreach (Transform child in source.transform.children.ToList())
				if (!child.destroyed) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly) f.SetValue(to, CopyValue(f.GetValue(from), map));
			if (from is MonoBehaviour m && !m.enabled) ((MonoBehaviour)to).enabled = false;
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			switch (value)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out object mapped) ? mapped : o;
				case Array a:
					Array arr = (Array)a.Clone();
					for (int i = 0; a.Rank == 1 && i < arr.Length; i++) arr.SetValue(CopyValue(arr.GetValue(i), map), i);
					return arr;
				case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
					IList copy = (IList)Activator.CreateInstance(value.GetType());
					foreach (object item in list) copy.Add(CopyValue(item, map));
					return copy;
				case string _: return value;
				case object plain when plain.GetType().IsClass && plain.GetType().IsSerializable && !(plain is Delegate) && plain.GetType().Assembly != typeof(object).Assembly:
					if (map.TryGetValue(plain, out object done)) return done;
					object twin = map[plain] = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(plain.GetType());
					for (Type t = plain.GetType(); t != null; t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsNotSerialized) f.SetValue(twin, CopyValue(f.GetValue(plain), map));
					return twin;
				default: return value;
			}
		}

		public static void LoadLevel(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("No scene builder registered for " + name);
			if (inFrame) { pendingLevel = name; return; }
			foreach (GameObject root in Roots().Where(g => !g.keepOnLoad).ToList()) DestroyNow(root);
			LoadedLevel = name;
			Time.levelLoadTime = Time.time;
			Build(scenes[name]);
		}

		/// <summary>One frame: Start where due, Update, coroutines, Invoke, LateUpdate, then Destroy and a level load.</summary>
		public static void Frame()
		{
			inFrame = true;
			try
			{
				FrameCount++;
				Time.Advance(FrameTime);
				List<MonoBehaviour> running = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
				foreach (MonoBehaviour mb in running)
					if (!mb.started && mb.awoken && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) { mb.started = true; Call(mb, "Start"); }
				foreach (MonoBehaviour mb in running)
					if (mb.started && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "Update");
				foreach (Animation anim in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Animation>()).ToList()) anim.Sample();
				foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
				{
					invokes.Remove(inv);
					if (!inv.owner.destroyed) Call(inv.owner, inv.method);
				}
				foreach (Coroutine co in coroutines.ToList())
					if (!co.done && !co.owner.destroyed && co.frame < FrameCount && Ready(co.waitingFor)) Step(co);
				coroutines.RemoveAll(c => c.done || c.owner.destroyed);
				foreach (MonoBehaviour mb in running)
					if (mb.started && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "LateUpdate");
				// Physics runs once per frame, after LateUpdate, over the frame's whole time, and
				// FixedUpdate is never called; Unity steps physics at a fixed rate before Update
				// and calls FixedUpdate on each step.
				Physics.Step(Live(), Time.deltaTime);
				foreach (var d in doomed.Where(d => d.at <= Time.time).ToList()) { doomed.Remove(d); DestroyNow(d.obj); }
			}
			finally { inFrame = false; }
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; LoadLevel(level); }
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

		/// <summary>Runs frames until the condition holds or the wall-clock timeout passes (network replies take real time).</summary>
		public static bool RunUntil(Func<bool> condition, double timeoutSeconds = 10)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
			while (!condition())
			{
				if (DateTime.UtcNow > end) return false;
				Frame();
				System.Threading.Thread.Sleep(2);
			}
			return true;
		}

		/// <summary>Forgets every object, scene and timer: a fresh engine, as after a restart of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); scenes.Clear();
			pendingLevel = null; pendingAwake = null; LoadedLevel = ""; FrameCount = 0;
			Time.Reset();
			Application.Quitting = false;
			PlayerPrefs.Reload();
		}
	}
}

// Stand-in for the engine's services: Application, Time, PlayerPrefs (kept in a file), Resources (read from
// src/Resources), WWW (real HTTP), Input (fed by the start), Debug, and plain device values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		/// <summary>
		/// This stub returns a fixed value, whatever the host. Unity reports the platform the
		/// player actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get { return EngineHost.LoadedLevel; } }
		public static void LoadLevel(string name) { EngineHost.LoadLevel(name); }
		public static bool Quitting { get; internal set; }
		/// <summary>
		/// This only sets the Quitting flag. Nothing here stops the program, whereas Unity's Quit
		/// shuts the player down.
		/// </summary>
		public static void Quit() { Quitting = true; }
		/// <summary>
		/// This stub only logs the address. Unity hands the URL to the system, which usually opens
		/// a browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Time
	{
		static float now, unscaled;
		internal static float levelLoadTime;
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get { return now; } }
		public static float realtimeSinceStartup { get { return unscaled; } }
		public static float timeSinceLevelLoad { get { return now - levelLoadTime; } }
		internal static void Advance(float step) { deltaTime = step * timeScale; now += deltaTime; unscaled += step; }
		internal static void Reset() { now = unscaled = levelLoadTime = deltaTime = 0f; timeScale = 1f; }
	}

	/// <summary>Kept in a file in the folder that GAME_DATA_DIR names (a folder under the system's temp by default).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "game-data");
				Directory.CreateDirectory(dir);
				return Path.Combine(dir, "playerprefs.txt");
			}
		}
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
						}
				}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("=", "\\e"); }
		static string Unescape(string s) { return s.Replace("\\e", "=").Replace("\\n", "\n").Replace("\\\\", "\\"); }

		internal static void Reload() { values = null; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
		/// <summary>
		/// Values reach the file only through Save in this stub. Unity also writes PlayerPrefs to
		/// disk when the application quits.
		/// </summary>
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => Escape(p.Key) + "=" + Escape(p.Value)));
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(byte[] bytes) { this.bytes = bytes; }
		public byte[] bytes { get; }
		public string text { get { return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'); } }
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }
	public class AssetBundle : Object { public void Unload(bool unloadAllLoadedObjects) { } }
	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
	public class Material : Object { public Shader shader; public Vector2 mainTextureOffset; }

	/// <summary>Reads the game's resources from src/Resources (the folder GAME_RESOURCES names, else found upward from the program).</summary>
	public static class Resources
	{
		public static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_RESOURCES");
				if (!string.IsNullOrEmpty(dir)) return dir;
				for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources"))) return Path.Combine(d.FullName, "src", "Resources");
				return Path.Combine("src", "Resources");
			}
		}
		/// <summary>Text files as TextAsset, images as a blank Texture2D; null where nothing has that name.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase));
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".png" || ext == ".jpg") return new Texture2D { name = Path.GetFileName(path) };
			return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
		}
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	/// <summary>A real HTTP request: GET, or POST when a body is given. Started at once; isDone when the reply is in.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task task;
		byte[] body;
		string failure;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, byte[] postData)
		{
			this.url = url;
			System.Threading.Interlocked.Increment(ref EngineHost.RequestsInFlight);
			task = Fetch(url, postData);
		}
		async Task Fetch(string url, byte[] postData)
		{
			try
			{
				HttpResponseMessage reply = postData == null
					? await client.GetAsync(url)
					: await client.PostAsync(url, new ByteArrayContent(postData));
				body = await reply.Content.ReadAsByteArrayAsync();
				if (!reply.IsSuccessStatusCode) failure = (int)reply.StatusCode + " " + reply.ReasonPhrase;
			}
			catch (Exception e) { failure = e.Message; body = new byte[0]; }
			finally { System.Threading.Interlocked.Decrement(ref EngineHost.RequestsInFlight); }
		}
		public string url { get; }
		public bool isDone { get { return task.IsCompleted; } }
		public string error { get { return isDone ? failure : null; } }
		public byte[] bytes { get { return isDone ? body : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		/// <summary>No asset bundles are served here: always null.</summary>
		public AssetBundle assetBundle { get { return null; } }
		/// <summary>
		/// The body is empty, so disposing does not stop a request that is still running. Unity's
		/// Dispose aborts an unfinished download.
		/// </summary>
		public void Dispose() { }
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
		/// <summary>
		/// The version is ignored and nothing is cached in this stub, so each call starts a fresh
		/// download. Unity reuses a cached bundle of that version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		/// <summary>No screen here: the movie ends at once.</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) { return true; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static float dpi = 160f;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class QualitySettings
	{
		public static int antiAliasing, masterTextureLimit;
	}

	/// <summary>Device values; the unique id comes from GAME_DEVICE_ID, with a stable default.</summary>
	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { string id = Environment.GetEnvironmentVariable("GAME_DEVICE_ID"); return string.IsNullOrEmpty(id) ? "device-0001" : id; }
		}
		public static string deviceModel { get { return "Host"; } }
		public static string graphicsDeviceName { get { return "None"; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	/// <summary>Fed by the start: keys pressed (by the engine's key names, e.g. "up", "joystick button 0") and the mouse for the frame to come.</summary>
	public static class Input
	{
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly HashSet<int> buttons = new HashSet<int>();
		static int fedFrame = -1;
		public static Vector3 mousePosition;
		public static void Feed(IEnumerable<string> keys, bool mouseButton)
		{
			down.Clear(); down.UnionWith(keys);
			buttons.Clear(); if (mouseButton) buttons.Add(0);
			fedFrame = EngineHost.FrameCount + 1;
		}
		static bool Current { get { return fedFrame == EngineHost.FrameCount; } }
		public static bool anyKeyDown { get { return Current && (down.Count > 0 || buttons.Count > 0); } }
		public static bool GetKeyDown(string key) { return Current && down.Contains(key); }
		public static bool GetMouseButton(int button) { return Current && buttons.Contains(button); }
	}

	public static class Debug
	{
		public static bool isDebugBuild = true;
		public static Action<string> Output = s => Console.Error.WriteLine(s);
		public static void Log(object message) { Output?.Invoke(message?.ToString()); }
		public static void LogException(Exception e) { Log(e.ToString()); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}

	/// <summary>Payment and device SDK classes: there is no Java here; calls answer nothing and no purchase callback comes.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		public void Call(string method, params object[] args) { Debug.Log("AndroidJavaObject.Call " + method + ": no device SDK here"); }
		public T Call<T>(string method, params object[] args) { return default(T); }
		public T GetStatic<T>(string field) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(field) : default(T); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

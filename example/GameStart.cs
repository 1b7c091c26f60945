// The start: does the engine's part and nothing more. It registers a builder for each scene the game
// loads, loads the first, runs frames until the screen settles, shows the screen as text and delivers
// input read from standard input (a tap on an object's name or path, typed text, a swipe or a key, a line
// each); end of input, or the game quitting, ends the run.
using System;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

public static class GameStart
{
	/// <summary>Each scene the game loads, by the name it loads it under.</summary>
	public static void RegisterScenes()
	{
		EngineHost.RegisterScene("Bootstrap", Scenes.First);
		EngineHost.RegisterScene("Startup", Scenes.Startup);
		EngineHost.RegisterScene("Title", Scenes.Title);
		EngineHost.RegisterScene("Tournament", Social.Tournament);
		Screens.Register();
		Level.Register();
	}

	public static void Boot()
	{
		RegisterScenes();
		EngineHost.LoadLevel("Bootstrap");
	}

	/// <summary>Runs frames until ten in a row change neither the scene nor the screen, with no request in flight and no tween playing; false if that takes longer than the timeout.</summary>
	public static bool Settle(double timeoutSeconds = 10)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
		string last = null;
		for (int still = 0; still < 10; )
		{
			if (DateTime.UtcNow > end) return false;
			EngineHost.Frame();
			string now = Application.loadedLevelName + "\n" + Screen();
			still = now == last && EngineHost.RequestsInFlight == 0 && !Tweening() ? still + 1 : 0;
			last = now;
			Thread.Sleep(1);
		}
		return true;
	}

	static bool Tweening()
	{
		foreach (UITweener tween in UnityEngine.Object.FindObjectsOfType(typeof(UITweener)))
			if (tween.enabled) return true;
		return false;
	}

	/// <summary>The active objects under each UI root, indented by depth: "name: label text", "name [sprite]".</summary>
	public static string Screen()
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject root in EngineHost.Roots())
			if (root.activeSelf && root.GetComponent<UIRoot>() != null) Write(text, root.transform, 0);
		return text.ToString();
	}

	static void Write(StringBuilder text, Transform t, int depth)
	{
		if (!t.gameObject.activeSelf) return;
		text.Append(' ', depth * 2).Append(t.name);
		UILabel label = t.GetComponent<UILabel>();
		if (label != null) text.Append(": ").Append(label.text.Replace("\n", "\\n"));
		UISprite sprite = t.GetComponent<UISprite>();
		if (sprite != null) text.Append(" [").Append(sprite.spriteName).Append(']');
		text.AppendLine();
		foreach (Transform child in t) Write(text, child, depth + 1);
	}

	/// <summary>A tap on the active object of that name or path, as the engine delivers it (pressed for a frame, released, clicked); false when there is none, or when its collider takes no taps (none, disabled or of no size), as the UI camera hits nothing there.</summary>
	public static bool Tap(string nameOrPath)
	{
		GameObject target = GameObject.Find(nameOrPath);
		Collider hit = target != null ? target.GetComponent<Collider>() : null;
		if (hit == null || !hit.enabled || hit is BoxCollider box && box.size.sqrMagnitude == 0) return false;
		target.SendMessage("OnPress", true);
		EngineHost.Frame();
		target.SendMessage("OnPress", false);
		target.SendMessage("OnClick");
		return true;
	}

	/// <summary>Text typed into the input of the active object of that name or path, as the keyboard puts it; false when there is none.</summary>
	public static bool Type(string nameOrPath, string text)
	{
		GameObject target = GameObject.Find(nameOrPath);
		UIInput input = target != null ? target.GetComponent<UIInput>() : null;
		if (input == null) return false;
		input.value = text;
		return true;
	}

	/// <summary>"type PATH TEXT": the longest start of the line that names an input is the path, the rest (maybe nothing) the text.</summary>
	static bool TypeLine(string rest)
	{
		for (int end = rest.Length; end > 0; end = rest.LastIndexOf(' ', end - 1))
			if (Type(rest.Substring(0, end), end < rest.Length ? rest.Substring(end + 1) : "")) return true;
		return false;
	}

	/// <summary>The start's run: the screen after the boot, then after each line of input (a tap, "type PATH TEXT", a swipe or a key); it ends with the input, or after a frame in which the game quit.</summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Boot();
		Settle();
		output.Write(Screen());
		for (string line; !Application.Quitting && (line = input.ReadLine()) != null; )
		{
			line = line.Trim();
			if (line.Length == 0) continue;
			output.WriteLine("> " + line);
			bool done = line.StartsWith("type ") ? TypeLine(line.Substring(5)) : Level.Deliver(line) || Tap(line);
			if (!done) output.WriteLine("(nothing active is named " + line + ")");
			Settle();
			output.Write(Screen());
		}
	}

	public static void Main()
	{
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:7006");
		Run(Console.In, Console.Out);
	}
}

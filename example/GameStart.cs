// The start: does the engine's part and nothing more. It registers a builder for each scene the game
// loads, loads the first, runs frames until the screen settles, shows the screen as text and delivers
// taps read from standard input (an object's name or path a line); end of input ends the run.
using System;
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

	/// <summary>A tap on the active object of that name or path, as the engine delivers it (pressed for a frame, released, clicked); false when there is none.</summary>
	public static bool Tap(string nameOrPath)
	{
		GameObject target = GameObject.Find(nameOrPath);
		if (target == null) return false;
		target.SendMessage("OnPress", true);
		EngineHost.Frame();
		target.SendMessage("OnPress", false);
		target.SendMessage("OnClick");
		return true;
	}

	public static void Main()
	{
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:7006");
		Boot();
		Settle();
		Console.Write(Screen());
		for (string line; (line = Console.ReadLine()) != null; )
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			if (!Level.Deliver(line.Trim()) && !Tap(line.Trim())) Console.WriteLine("(nothing active is named " + line.Trim() + ")");
			Settle();
			Console.Write(Screen());
		}
	}
}

// Helpers that the scene and prefab builders share: objects with a name and a parent, a component on
// a new object, a prefab built once per engine, and an inspector field that the script keeps private.
using System;
using System.Reflection;
using UnityEngine;

static class Make
{
	public static GameObject Obj(string name, Component parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	public static T Add<T>(string name, Component parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>The prefab in cache, built anew only when the engine has none (first use, or after EngineHost.Reset).</summary>
	public static GameObject Prefab(ref GameObject cache, Func<GameObject> build)
	{
		return cache != null ? cache : cache = EngineHost.Prefab(build);
	}

	/// <summary>A component on a new object with a collider, which the UI camera needs to send it taps.</summary>
	public static T Button<T>(string name, Component parent = null) where T : Component
	{
		T button = Add<T>(name, parent);
		button.gameObject.AddComponent<BoxCollider>();
		return button;
	}

	public static void Field(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	public static UILabel Label(string name, Component parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}
}

using UnityEngine;

/// <summary>
/// One instance of T for the whole game: the one already in the scene, else one made on a new
/// object that is kept across scene loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static bool Exists
	{
		get { return instance != null || (instance = FindObjectOfType<T>()) != null; }
	}

	public static T Instance
	{
		get
		{
			if (!Exists)
			{
				GameObject owner = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(owner);
				instance = owner.AddComponent<T>();
			}
			return instance;
		}
	}
}

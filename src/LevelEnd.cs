using UnityEngine;

public class LevelEnd : MonoBehaviour
{
	public class ResultsInfo { }

	public static LevelEnd instance;

	/// <summary>Revives bought in the current run; indexes the revive price table.</summary>
	public static int dijicifuhuo;

	void Awake()
	{
		instance = this;
	}

	public void levelendshow()
	{
		throw new System.NotImplementedException();
	}
}

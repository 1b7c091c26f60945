using UnityEngine;

public class UIRecordManager : MonoBehaviour
{
	public static UIRecordManager intance;
	public bool refreshstart;
	public string buttonlistSect;

	void Awake()
	{
		intance = this;
	}

	public void Refresh()
	{
		throw new System.NotImplementedException();
	}
}

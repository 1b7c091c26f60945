using UnityEngine;

public class Stenmanager_sc : MonoBehaviour
{
	public static Stenmanager_sc intance;

	public static bool strensuccess;
	public static bool strensuccessnext;

	public GameObject qianghuabutton;

	void Awake()
	{
		intance = this;
	}

	public void Effect()
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

public class TutorialGameObject : Singleton<TutorialGameObject>
{
	public GameObject m_CiShuBuZu;
	public GameObject m_Tutorial_4_2;
	public GameObject m_Tutorial_selObj;
	public GameObject m_Tutorial_Tournament2;
	public GameObject m_Tutorial_WeiJieSuo;

	public bool m_IsTutorialOn;

	public string TutorialLevelName
	{
		get { throw new System.NotImplementedException(); }
	}

	public void CreatPrefab(GameObject prefab)
	{
		throw new System.NotImplementedException();
	}

	public GameObject CreatPrefab_showSO(GameObject prefab)
	{
		throw new System.NotImplementedException();
	}
}

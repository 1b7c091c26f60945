using UnityEngine;

/// <summary>
/// The tutorial's popups, spawned over the screen when the tutorial calls for them.
/// </summary>
public class TutorialGameObject : Singleton<TutorialGameObject>
{
	public GameObject m_CiShuBuZu;
	public GameObject m_Tutorial_4_2;
	public GameObject m_Tutorial_selObj;
	public GameObject m_Tutorial_Tournament2;
	public GameObject m_Tutorial_WeiJieSuo;

	public bool m_IsTutorialOn;

	/// <summary>
	/// The level being played.
	/// </summary>
	public string TutorialLevelName
	{
		get { return Singleton<GameProgression>.Instance.GetCurrentLevel(); }
	}

	/// <summary>
	/// A new copy each time, as a popup or an animation that goes away by itself.
	/// </summary>
	public void CreatPrefab(GameObject prefab)
	{
		NGUITools.AddChild(Singleton<UIManager>.Instance.GetRoot(), prefab);
	}

	/// <summary>
	/// The popup shown as the top dialog.
	/// </summary>
	public GameObject CreatPrefab_showSO(GameObject prefab)
	{
		GameObject popup = NGUITools.AddChild(Singleton<UIManager>.Instance.GetRoot(), prefab);
		Singleton<WindowManager>.Instance.ShowDialog(popup.GetComponent<UIDialogBox>());
		return popup;
	}
}

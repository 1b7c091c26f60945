using UnityEngine;

/// <summary>
/// The new-player guide: its steps, moved on by EventManager.OnChangeTurorialState, and its popups,
/// spawned over the screen when the tutorial calls for them.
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
	/// The new-player guide's steps, in the order of their stages (the first number of a name); the
	/// last, of stage 7, is the tournament's tutorial revive. NowTutorialState holds the hash of the
	/// step pending (0 before the first), TutorialState its stage, past 7 once the guide is done.
	/// </summary>
	static readonly string[] steps = { "Tutorial_2-1-2", "Tutorial_2-1-4", "Tutorial_Die_2-1", "Tutorial_3-2-5", "Tutorial_4-1-2", "Tutorial_5-1-2", "Tutorial_7" };

	void OnEnable()
	{
		EventManager.OnChangeTurorialState += NextStep;
	}

	void OnDisable()
	{
		EventManager.OnChangeTurorialState -= NextStep;
	}

	void Update()
	{
		m_IsTutorialOn = Singleton<InventoryManager>.Instance.GetotherData("TutorialState") <= 7;
	}

	/// <summary>
	/// A step done: the next one is pending, or the guide is over after the last.
	/// </summary>
	void NextStep()
	{
		InventoryManager inventory = Singleton<InventoryManager>.Instance;
		// Only the game's guide moves it, not one left from before a restart.
		if (this != Instance || inventory.GetotherData("TutorialState") > 7)
			return;
		uint now = inventory.GetotherData("NowTutorialState");
		int next = System.Array.FindIndex(steps, step => Common_clamp.get_liner_hash(step, 0) == now) + 1;
		if (next == steps.Length)
		{
			inventory.SetotherData("NowTutorialState", 0);
			inventory.SetotherData("TutorialState", 8);
		}
		else
		{
			inventory.SetotherData("NowTutorialState", Common_clamp.get_liner_hash(steps[next], 0));
			inventory.SetotherData("TutorialState", steps[next][steps[next].IndexOfAny("0123456789".ToCharArray())] - '0');
		}
	}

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

using UnityEngine;

/// <summary>
/// The run of a level, on the level's Game Root: it puts up the HUD, takes down the level-ready
/// cover, and when the knight dies it restarts the level from the last checkpoint, or in a
/// tournament ends the run with the offer to revive. TutorialOn holds while a tutorial popup has
/// the keys.
/// </summary>
public class GameFlowController : Singleton<GameFlowController>
{
	public bool TutorialOn;
	public GameObject hudPrefab;
	public GameObject reviveOfferPrefab;
	public float restartDelay;

	void Awake()
	{
		test.deadtimes = 0;
		NGUITools.AddChild(gameObject, hudPrefab);
	}

	/// <summary>
	/// The level has loaded: the level-ready cover put up at its start screen goes.
	/// </summary>
	void Start()
	{
		Singleton<UIManager>.Instance.HideLevelReady();
	}

	public void KnightDied()
	{
		GameObject.FindWithTag("Player").GetComponent<KnightMotion>().Freeze();
		// The guide's step after a death: the one-key button shows.
		if (Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState") == Common_clamp.get_liner_hash("Tutorial_Die_2-1"))
			HUDButtonParams.instance.oneKeyButtonRoot.SetActive(true);
		if (Singleton<TrackObjectives>.Instance.selectedObjective == ObjectivesManager.ObjectiveType.Tournament)
		{
			GameObject offer = Singleton<UIManager>.Instance.SpawnPrefab(reviveOfferPrefab);
			Singleton<WindowManager>.Instance.ShowDialog(offer.GetComponent<UIDialogBox>());
		}
		else
		{
			test.deadtimes++;
			Invoke("Restart", restartDelay);
		}
	}

	void Restart()
	{
		Singleton<GameProgression>.Instance.ResetLevel(false);
	}

	/// <summary>
	/// Game time runs again after a pause.
	/// </summary>
	public void Unpause()
	{
		Time.timeScale = 1f;
	}
}

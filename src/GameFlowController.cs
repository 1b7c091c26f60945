using System.Collections;
using UnityEngine;

/// <summary>
/// The run of a level, on the level's Game Root: it puts up the HUD, takes down the level-ready
/// cover, and when the knight dies (KnightDied, where every death is handled) it offers the revive
/// for crystals, or at the 4th, 8th and 12th death of the level the packs; in a tournament it ends
/// the run with the offer to revive. TutorialOn holds while a tutorial popup has the keys.
/// </summary>
public class GameFlowController : Singleton<GameFlowController>
{
	public bool TutorialOn;
	public GameObject hudPrefab;
	public GameObject reviveOfferPrefab;
	/// <summary>
	/// A normal level's offers: the revive (UITournamenttili), the packs (UItaochuangScreen_showPVE)
	/// and, at the end, befriending a helper who is not a friend (HPshenqingScreenManager).
	/// </summary>
	public GameObject levelReviveOfferPrefab;
	public GameObject packOfferPrefab;
	public GameObject befriendOfferPrefab;

	void Awake()
	{
		test.deadtimes = 0;
		LevelEnd.dijicifuhuo = 1;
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
			StartCoroutine(Offer(test.deadtimes % 4 == 0 && test.deadtimes <= 12 ? packOfferPrefab : levelReviveOfferPrefab));
		}
	}

	/// <summary>
	/// Shows the offer; once it closes with the knight still down (refused, or the packs declined
	/// without a restart of their own), the run goes on from the last checkpoint.
	/// </summary>
	IEnumerator Offer(GameObject prefab)
	{
		GameObject offer = Singleton<UIManager>.Instance.SpawnPrefab(prefab);
		Singleton<WindowManager>.Instance.ShowDialog(offer.GetComponent<UIDialogBox>());
		while (offer.activeSelf)
		{
			yield return null;
		}
		if (GameObject.FindWithTag("Player").GetComponent<KnightMotion>().Frozen)
		{
			Restart();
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

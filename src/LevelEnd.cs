using UnityEngine;

/// <summary>
/// The end of a level. The knight reaching it stops there and the run is scored: the objectives met
/// and the best grade are kept for the level, the coins go to the wallet (all of it saved and sent
/// with the player's state), and the results screen comes up, after the offer to befriend a helper
/// who is not a friend; in a tournament run the next stage loads instead.
/// </summary>
public class LevelEnd : MonoBehaviour
{
	public class ResultsInfo
	{
		public string levelName;
		public ObjectivesManager.ObjectiveType objective;
		public bool objectiveMet;
		/// <summary>
		/// Every coin of a level played to complete it was taken: the Coins objective is met too.
		/// </summary>
		public bool allCoins;
		public int coins;
		public InventoryManager.LevelGrade grade;
	}

	public static LevelEnd instance;

	/// <summary>The price tier of the run's next revive: 1 as a level starts, one up with each revive bought.</summary>
	public static int dijicifuhuo;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
		EventManager.OnFaShuJu += Befriend;
	}

	void OnDisable()
	{
		EventManager.OnFaShuJu -= Befriend;
	}

	/// <summary>
	/// The helper offered as a friend at the end (HPshenqingScreenManager) is asked to be one, and
	/// the results come up.
	/// </summary>
	void Befriend(string what)
	{
		if (what == "Friend_invite")
		{
			StartCoroutine(Friend_.DravanixFriend_invite(Player_assist.useridnow, what));
			levelendshow();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			other.GetComponent<KnightMotion>().Freeze();
			if (Singleton<TournamentManager>.Instance.TournamentActive)
			{
				Singleton<TournamentManager>.Instance.NextStage();
			}
			else if (test.intance.haoyouxiezhuT && Player_assist.YN_fhnow == 1)
			{
				// The helper is not a friend yet: the offer to befriend comes before the results.
				GameObject offer = Singleton<UIManager>.Instance.SpawnPrefab(Singleton<GameFlowController>.Instance.befriendOfferPrefab);
				Singleton<WindowManager>.Instance.ShowDialog(offer.GetComponent<UIDialogBox>());
			}
			else
			{
				levelendshow();
			}
		}
	}

	/// <summary>
	/// The grade goes up a step with each third of the level's coins taken (S for all of them) and
	/// down a step with each death, no lower than C. The level keeps its best grade, stored one
	/// above the grade under "grade_" + level so that 0 means not played.
	/// </summary>
	public void levelendshow()
	{
		TrackObjectives objectives = Singleton<TrackObjectives>.Instance;
		ResultsInfo results = new ResultsInfo();
		results.levelName = Singleton<GameProgression>.Instance.GetCurrentLevel();
		results.objective = objectives.selectedObjective;
		results.objectiveMet = objectives.CalculateResults();
		results.allCoins = objectives.CalculateCoins();
		results.coins = GameObject.FindWithTag("Player").GetComponent<KnightInventory>().CoinCount;
		results.grade = (InventoryManager.LevelGrade)Mathf.Clamp((int)(objectives.PercentCollectedCoins() * 3f) - test.deadtimes, 0, 3);

		if (results.objectiveMet)
		{
			Singleton<ObjectivesManager>.Instance.CompleteObjective(results.levelName, results.objective);
		}
		if (results.allCoins)
		{
			Singleton<ObjectivesManager>.Instance.CompleteObjective(results.levelName, ObjectivesManager.ObjectiveType.Coins);
		}
		InventoryManager inventory = Singleton<InventoryManager>.Instance;
		uint score = (uint)results.grade + 1;
		if (score > inventory.GetotherData("grade_" + results.levelName))
		{
			inventory.SetotherData("grade_" + results.levelName, score);
		}
		inventory.Addcoin(3, results.coins, results.levelName);

		Singleton<UIManager>.Instance.ShowResults(results);
	}
}

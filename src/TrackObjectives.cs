using UnityEngine;

public class TrackObjectives : Singleton<TrackObjectives> {

	public ObjectivesManager.ObjectiveType selectedObjective;

	public GameObject windUpKeyPrefab;

	public GameObject[] tournamentSpecials;
	public GameObject tournamentCoinPoolPrefab;
	public GameObject tournamentFXPoolPrefab;

	public AudioSet rainSFX;
	public float sfxMinTimeBetween;
	public float sfxMaxTimeBetween;
	private float sfxTimer;

	public bool debugPlay;

	private KnightInventory inventory=null;

	private int negatedCollectTotal;
	private int negatedCollectCurrent;

	private int newTotal;

	private float rollTarget;

	private float duration;

	private int index;

	private int collectTotal
	{
		get { return -negatedCollectTotal; }
		set { negatedCollectTotal = -value; }
	}

	private int collectCurrent
	{
		get { return -negatedCollectCurrent; }
		set { negatedCollectCurrent = -value; }
	}

	public int Total
	{
		get { return collectCurrent; }
	}

	private void Update()
	{
		if(selectedObjective == ObjectivesManager.ObjectiveType.Rain)
		{
			if(sfxTimer < Time.time)
			{
				rainSFX.Play();
				sfxTimer = Time.time + Random.Range(sfxMinTimeBetween, sfxMaxTimeBetween);
			}
		}

		if(test.intance.levelstartacceptT)
		{
			if(test.intance.haoyouxiezhuT)
			{
				test.intance.showPlayers(GM.intance.ItemGetKey[Player_assist.itemNowID[0]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[1]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[2]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[3]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[4]].Name);


				// 正在显示时便可显示倒计时
				test.intance.takePlayershowT=true;

				test.intance.levelstartacceptT=false;

			}

		}



		if(test.intance.Teshuguanqia=="Fairy" || test.intance.Teshuguanqia=="Pacifist")
		{
			if(test.intance.haoyouxiezhuT)
			{
				test.intance.showPlayers(GM.intance.ItemGetKey[Player_assist.itemNowID[0]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[1]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[2]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[3]].Name,
				                         GM.intance.ItemGetKey[Player_assist.itemNowID[4]].Name);
			}
		}



	}

	private void Start()
	{
		ObjectivesManager.ObjectiveType overrideObjective = selectedObjective;
		selectedObjective = Singleton<ObjectivesManager>.Instance.SelectedObjective;

		#if UNITY_EDITOR
		if( debugPlay )
		{
			selectedObjective = overrideObjective;
		}
		#endif

		GameObject player = GameObject.FindWithTag("Player");
		inventory = player.GetComponentInChildren<KnightInventory>();



		GameObject[] firstPlaythroughThings = GameObject.FindGameObjectsWithTag("FirstPlaythrough");
		GameObject[] coinObjects = GameObject.FindGameObjectsWithTag("Coin");
		GameObject[] redCoinObjects = GameObject.FindGameObjectsWithTag("RedCoin");
		GameObject[] deathCoinObjects = GameObject.FindGameObjectsWithTag("DeathCoin");
		GameObject[] bowlingObjects = GameObject.FindGameObjectsWithTag("Bowling");
		GameObject[] fairyObjects = GameObject.FindGameObjectsWithTag("Fairy");
		GameObject[] rainObjects = GameObject.FindGameObjectsWithTag("Rain");


		GameObject specialCoinToDisable;
		specialCoinToDisable = GameObject.FindGameObjectWithTag("SpecialCollectible");
		if(specialCoinToDisable)
		{
			specialCoinToDisable.SetActive(false);
		}
		GameObject rollTracker = GameObject.FindGameObjectWithTag("RollTracker");
		

		for(int i = 0; i < firstPlaythroughThings.Length; i++)
		{
			firstPlaythroughThings[i].SetActive(false);
		}
		
		for(int i = 0; i < coinObjects.Length; i++)
		{
			coinObjects[i].SetActive(false);
		}
		
		for(int i = 0; i < redCoinObjects.Length; i++)
		{
			redCoinObjects[i].SetActive(false);
		}
		
		for(int i = 0; i < deathCoinObjects.Length; i++)
		{
			deathCoinObjects[i].SetActive(false);
		}
		
		for(int i = 0; i < bowlingObjects.Length; i++)
		{
			bowlingObjects[i].SetActive(false);
		}
		
		for(int i = 0; i < fairyObjects.Length; i++)
		{
			fairyObjects[i].SetActive(false);
		}
		
		for(int i = 0; i < rainObjects.Length; i++)
		{
			rainObjects[i].SetActive(false);
		}
		
		if(rollTracker != null)
		{
			rollTracker.SetActive(false);
		}
		
		Singleton<HUDManager>.Instance.SetObjective(selectedObjective);

		switch(selectedObjective) 
		{
		case ObjectivesManager.ObjectiveType.Coins:
		case ObjectivesManager.ObjectiveType.CompleteLevel:

			if(selectedObjective == ObjectivesManager.ObjectiveType.CompleteLevel &&
			   !Singleton<ObjectivesManager>.Instance.IsObjectiveCompleted(
					Singleton<GameProgression>.Instance.GetCurrentLevel(),
					selectedObjective
			   )
			  )
			{
				for(int i = 0; i < firstPlaythroughThings.Length; i++)
				{
					firstPlaythroughThings[i].SetActive(true);
				}
			}
			
			for(int i = 0; i < coinObjects.Length; i++)
			{
				coinObjects[i].SetActive(true);
			}
			
			if(specialCoinToDisable)
			{
				specialCoinToDisable.SetActive(true);
			}
			
			collectTotal = coinObjects.Length;
			Singleton<HUDManager>.Instance.SetTotalCollects(collectTotal, true);
			break;
			
		case ObjectivesManager.ObjectiveType.RedCoins:
			for(int i = 0; i < redCoinObjects.Length; i++)
			{
				redCoinObjects[i].SetActive(true);
			}
			
			collectTotal = redCoinObjects.Length;
			Singleton<HUDManager>.Instance.SetTotalCollects(collectTotal, true);
			break;

		case ObjectivesManager.ObjectiveType.DeathCoins:
			for(int i = 0; i < deathCoinObjects.Length; i++)
			{
				deathCoinObjects[i].SetActive(true);
			}
			break;

		case ObjectivesManager.ObjectiveType.Roll: // when you roll for a certain amount of time
			if(rollTracker != null)     
			{
				rollTracker.SetActive(true);
			}
			
			SpecialTrackTimeInState time = rollTracker.GetComponentInChildren<SpecialTrackTimeInState>();
			rollTarget = time.targetSeconds;
			
			duration = rollTarget;
			Singleton<HUDManager>.Instance.UpdateCountdown(duration, false);
			break;
			
		case ObjectivesManager.ObjectiveType.Bowling:
			for(int i = 0; i < bowlingObjects.Length; i++)
			{
				bowlingObjects[i].SetActive(true);
				
				BowlingPinCounter bowling = bowlingObjects[i].GetComponentInChildren<BowlingPinCounter>();
				bowling.SetUp(this);
			}
			
			collectTotal = bowlingObjects.Length;
			Singleton<HUDManager>.Instance.SetTotalCollects(collectTotal, true);
			break;
			
		case ObjectivesManager.ObjectiveType.Fairy:
			for(int i = 0; i < fairyObjects.Length; i++)
			{
				fairyObjects[i].SetActive(true);
			}
			
			collectTotal = fairyObjects.Length;
			Singleton<HUDManager>.Instance.SetTotalCollects(collectTotal, true);
			Debug.Log("AAAAAAAAAAAAAAAAAAAAA");
			inventory.Equip("weapon_butterflyNet");
			break;
			
		case ObjectivesManager.ObjectiveType.Rain:
			for(int i = 0; i < rainObjects.Length; i++)
			{
				rainObjects[i].SetActive(true);
			}
			sfxTimer = Time.time + Random.Range(sfxMinTimeBetween, sfxMaxTimeBetween);
			break;

		case ObjectivesManager.ObjectiveType.Pacifist:
			inventory.AttackAllowed = false;
			Singleton<HUDManager>.Instance.AbilitiesChanged(inventory);
			inventory.Equip("shield_pacifism");
			inventory.Equip("weapon_pacifism");

			if( inventory.IsEquipped("helm_roll_kills_enemies") )
			{
				inventory.Unequip("helm_roll_kills_enemies");
			}
			break;
			
		case ObjectivesManager.ObjectiveType.Tournament:
			int carryOverCoinValue = Singleton<TournamentManager>.Instance.LastScore + (TournamentManager.indexadd-1)*50;

			inventory.CoinCount = carryOverCoinValue;
			collectCurrent = carryOverCoinValue;
			GameObject tourneyCoinPoolObject = Instantiate(tournamentCoinPoolPrefab, Vector3.zero, Quaternion.identity) as GameObject;
			tourneyCoinPoolObject.transform.parent = transform.parent;
			ObjectPool coinPool = tourneyCoinPoolObject.GetComponent<ObjectPool>();

			

			GameObject tourneyFXPoolObject = Instantiate(tournamentFXPoolPrefab, Vector3.zero, Quaternion.identity) as GameObject;
			tourneyFXPoolObject.transform.parent = transform.parent;
			ObjectPool fxPool = tourneyFXPoolObject.GetComponent<ObjectPool>();
			
			for( int coins = 0; coins < coinObjects.Length; coins++)
			{
				coinObjects[coins].SetActive(true);

				DisableInTournamentMode disabler = coinObjects[coins].GetComponent<DisableInTournamentMode>();

				coinObjects[coins].SetActive(false);

				if( disabler != null && !disabler.disableInTournament )
				{
					GameObject tourneyObject = 
						Instantiate(tournamentSpecials[ Random.Range(0, tournamentSpecials.Length) ], 
						            coinObjects[coins].transform.position, Quaternion.identity) as GameObject;
					tourneyObject.transform.parent = coinObjects[coins].transform.parent;

					CoinPinata pinata = tourneyObject.GetComponentInChildren<CoinPinata>();

					if( pinata != null )		// not all will be pinatas but they will need to change
					{
						pinata.Pool = coinPool;

						pinata.FXPool = fxPool;

						int existinstances = fxPool.GetInstanceCount(pinata.PrefabFX);

						if( existinstances < fxPool.MaxAllocations )
						{
							for( int i = existinstances; i < fxPool.MaxAllocations; i++)
							{
								fxPool.PoolPreload(pinata.PrefabFX);
							}
						}

						existinstances = coinPool.GetInstanceCount(pinata.Prefab);

						if( existinstances < coinPool.MaxAllocations )
						{
							for( int i = existinstances; i < coinPool.MaxAllocations; i++)
							{
								coinPool.PoolPreload(pinata.Prefab);
							}
						}
					}
				}
			}

			Singleton<HUDManager>.Instance.SetTotalCollects(0, false);
			Singleton<HUDManager>.Instance.UpdateCollected(collectCurrent);
			break;
		}

		// even if we're not strictly showing checkpoints, 
		// show wind up keys so that boss fights aren't a 
		// good way to cheat and get extra coins.
		if( selectedObjective != ObjectivesManager.ObjectiveType.Tournament &&
		    !Singleton<InventoryManager>.Instance.GetCheckpointsOn() )
		{
			ReplaceCheckpointsWithKeys();
		}
	}


	private void ReplaceCheckpointsWithKeys()
	{
		GameObject levelObject = GameObject.FindWithTag("LevelRoot");
		Logger.Assert( levelObject != null, "Can't set tournament mode objective in a level without a Level Root!" );
		LevelCheckpoint[] checks = FindObjectsOfType(typeof(LevelCheckpoint)) as LevelCheckpoint[];

		for( int i = 0; i < checks.Length; i++ )
		{
			GameObject keyPos = checks[i].spawnWindupKeyPosition;
			checks[i].gameObject.SetActive( false );
			GameObject windupKey = NGUITools.AddChild( levelObject, windUpKeyPrefab );

			if( windupKey != null )
			{
				if( keyPos != null )
				{
					windupKey.transform.position = keyPos.transform.position;
				}
				else
				{
					windupKey.transform.position = checks[i].transform.position;
				}
			}
		}
	}

	public void Rolling()
	{
		if(selectedObjective == ObjectivesManager.ObjectiveType.Roll)
		{
			bool success = false;
			duration -= Time.deltaTime;
			if(duration <= 0)
			{
				success = true;
			}
			Singleton<HUDManager>.Instance.UpdateCountdown(duration, success);
		}
	}
	
	public void SetCoinCount(int total)
	{
		if(selectedObjective == ObjectivesManager.ObjectiveType.Coins ||
		   selectedObjective == ObjectivesManager.ObjectiveType.RedCoins ||
		   selectedObjective == ObjectivesManager.ObjectiveType.DeathCoins ||
		   selectedObjective == ObjectivesManager.ObjectiveType.CompleteLevel ||
		   selectedObjective == ObjectivesManager.ObjectiveType.Tournament)
		{
			SetTotal(total);
		}
	}
	
	public void SetFairyCount(int total)
	{
		if(selectedObjective == ObjectivesManager.ObjectiveType.Fairy)
		{
			SetTotal(total);
		}
	}
	
	public void SetBowlingCount(int total)
	{
		if(selectedObjective == ObjectivesManager.ObjectiveType.Bowling)
		{
			SetTotal(total);
		}
	}

	private void SetTotal(int total)
	{
		collectCurrent = total;
		Singleton<HUDManager>.Instance.UpdateCollected(collectCurrent);
	}

	public void HitBowling(bool strike, Transform pos)
	{
		Singleton<HUDManager>.Instance.HitBowling(strike, pos);
	}

	public bool CalculateResults()
	{
		bool success = false;

		if( selectedObjective == ObjectivesManager.ObjectiveType.Coins ||
		    selectedObjective == ObjectivesManager.ObjectiveType.RedCoins ||
		    selectedObjective == ObjectivesManager.ObjectiveType.DeathCoins ||
		    selectedObjective == ObjectivesManager.ObjectiveType.Fairy )
		{
			if(collectCurrent == collectTotal)
			{
				success = true;
			}
		}
		else if( selectedObjective == ObjectivesManager.ObjectiveType.Bowling )
		{
			if( collectCurrent == 10 )
			{
				success = true;
			}
		}
		else if( selectedObjective == ObjectivesManager.ObjectiveType.CompleteLevel || 
		         selectedObjective == ObjectivesManager.ObjectiveType.Rain ||
		         selectedObjective == ObjectivesManager.ObjectiveType.Pacifist )
		{
			success = true;
		}

		return success;
	}

	// separated out like this because the regular levels want to set an achievement for coins but aren't a coins objective
	public float PercentCollectedCoins()
	{
		float totalpercent = 0;

		if(selectedObjective == ObjectivesManager.ObjectiveType.CompleteLevel)
		{
			totalpercent = (float)collectCurrent / collectTotal ;

		}
		return totalpercent;
	}
	public bool CalculateCoins()
	{
		bool success =  false;

		if(selectedObjective == ObjectivesManager.ObjectiveType.CompleteLevel)
		{
			if( collectCurrent == collectTotal )
			{
				success = true;
			}
		}

		return success;
	}

}

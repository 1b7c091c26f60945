/*
 * Owns one UI root that is instantiated in Awake and kept across scene loads, and parents all
 * spawned UI under it. SpawnPrefab keeps one instance per prefab, which it reuses until
 * FlushLevelUI destroys them, so dialogs opened twice get the same object back. Achievement toasts
 * go through a queue: one shows at a time, and a coroutine closes it and then pulls the next
 * title. Results are shown by a coroutine that waits for a camera fade before handing the screen
 * to WindowManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIManager : Singleton<UIManager>
{
	public GameObject rootPrefab;
	public GameObject levelSelectUI;
	public GameObject resultsUI;
	public GameObject achievementHUD;
	public GameObject confirmBoxPrefab;
	public GameObject unlockGameUIPrefab;
	public GameObject levelReadyPrefab;
	
	GameObject spawnedUIMask;	
	GameObject spawnedAchievementHUD;
	AchievementParams achievementParams;
	GameObject spawnedLevelReady;
	private GameObject root;
	/// <summary>
	/// Titles waiting behind the current toast, oldest first; CloseAchievement removes from index
	/// 0.
	/// </summary>
	private List< string > achievementStack = new List< string >();
	private bool canShowAchievement = true;
	
	private bool controllerMode = false;
	
	/// <summary>
	/// True while a toast is on screen (canShowAchievement false) or titles are still queued.
	/// </summary>
	public bool AchievementShowing{
		get{
			return !(achievementStack.Count == 0 && canShowAchievement);
		}
	}
	
	public bool ControllerMode
	{
		get
		{
			return controllerMode;
		}
		set
		{
			controllerMode = value;
		}
	}
	
	List< GameObject > levelUIObjects = new List< GameObject >();
	/// <summary>
	/// Maps a prefab to its live instance. It is cleared together with levelUIObjects, so a flushed
	/// prefab is spawned fresh next time.
	/// </summary>
	Dictionary< GameObject, GameObject > spawnedLevelPrefabs = new Dictionary< GameObject, GameObject >();
	/// <summary>
	/// Named roots are not listed in levelUIObjects, so FlushLevelUI leaves them alive and
	/// CreateNamedRoot keeps returning the same object.
	/// </summary>
	Dictionary< string, GameObject > namedRoots = new Dictionary< string, GameObject >();

	void Awake()
	{
		// Every other method parents to root, so it must exist before any spawn call.
		// DontDestroyOnLoad keeps it and all its children when scenes change.
		root = Instantiate( rootPrefab ) as GameObject;
		DontDestroyOnLoad( root );
	}
	
	public GameObject GetRoot()
	{
		return this.root;
	}
	
	public GameObject SpawnPrefab( GameObject prefab )
	{		
		GameObject temp = null;
		// The prefab reference is the cache key. A second request returns the existing instance
		// without resetting it, so callers set it up again each time.
		if( !spawnedLevelPrefabs.ContainsKey( prefab ) )
		{
			temp = NGUITools.AddChild( root, prefab );
			levelUIObjects.Add( temp );
			spawnedLevelPrefabs[ prefab ] = temp;
		}
		else
		{
			temp = spawnedLevelPrefabs[ prefab ];
		}

		return temp;
	}
	
	/// <summary>
	/// Destroys everything spawned through SpawnPrefab and CreateTemporaryRoot. The achievement
	/// HUD, the level-ready object and named roots are held outside these collections and survive.
	/// </summary>
	public void FlushLevelUI()
	{
		for( int i = 0; i < levelUIObjects.Count; i++ )
		{
			Destroy ( levelUIObjects[i] );
			levelUIObjects[i] = null;
		}
		levelUIObjects.Clear();
		spawnedLevelPrefabs.Clear();
	}

	public GameObject CreateTemporaryRoot( string name )
	{
		GameObject result = new GameObject();
		// Matching the root's layer and resetting the local transform places the new root exactly
		// at the UI origin, on the layer the UI camera draws.
		result.layer = root.layer;
		result.name = name;
		result.transform.parent = root.transform;
		result.transform.localPosition = Vector3.zero;
		result.transform.localScale = Vector3.one;
		result.transform.localRotation = Quaternion.identity;

		// Listed for FlushLevelUI but not in the prefab map, so each call makes a new root, even
		// for a repeated name.
		levelUIObjects.Add( result );
		return result;
	}

	public GameObject CreateNamedRoot( string name )
	{
		GameObject result = null;
		if( !namedRoots.ContainsKey( name ) )
		{
			result = new GameObject();
			result.layer = root.layer;
			result.name = name;
			result.transform.parent = root.transform;
			result.transform.localPosition = Vector3.zero;
			result.transform.localScale = Vector3.one;
			result.transform.localRotation = Quaternion.identity;

			namedRoots[name] = result;
		}
		else
		{
			result = namedRoots[name];
		}

		return result;
	}
	
	public void ShowLevelStart( string levelName, bool forceSelection, ObjectivesManager.ObjectiveType selection )
	{
		GameObject temp = this.SpawnPrefab( levelSelectUI );
		LevelSelectScreen levelSelectScreen = temp.GetComponent< LevelSelectScreen >();

		temp.SetActive( true );
		levelSelectScreen.Setup( levelName, forceSelection, selection );
		Singleton< WindowManager >.Instance.ShowDialog( levelSelectScreen );
	}

	public void ShowResults( LevelEnd.ResultsInfo results )
	{
		StartCoroutine( ShowResults2( results ) );
	}
	
	/// <summary>
	/// Only one toast shows at a time. A title that arrives while one is showing is added to
	/// achievementStack instead, and shown in turn once the toast closes.
	/// </summary>
	public void ShowAchievement( string title )
	{		
		Logger.Log("show achievement " + title);	
		if( canShowAchievement )
		{
			canShowAchievement = false;
			// The HUD is created once and afterwards only reactivated, so achievementParams is set
			// on the first call.
			if( spawnedAchievementHUD == null )
			{
				spawnedAchievementHUD = NGUITools.AddChild( root, achievementHUD );
				achievementParams = spawnedAchievementHUD.GetComponent< AchievementParams >();
			}
			else
			{
				spawnedAchievementHUD.SetActive( true );
			}
			achievementParams.Setup( Singleton<AchievementUnlocker>.Instance.GetTitle( title ), Singleton<AchievementUnlocker>.Instance.GetIcon( title ) );
			achievementParams.ShowAchievement();
			// The toast stays blocked until this coroutine sets canShowAchievement back to true.
			StartCoroutine( CloseAchievement() );
		}
		else
			achievementStack.Add( title );
	}
	
	void Update()
	{
	}

	IEnumerator ShowResults2( LevelEnd.ResultsInfo results )
	{
		GameObject spawnedResultsUI = this.SpawnPrefab( resultsUI );
		ResultsScreen resultsParams = spawnedResultsUI.GetComponent< ResultsScreen >();

		// Kept inactive while it is filled and while the screen fades, so it does not appear
		// before the fade ends.
		spawnedResultsUI.SetActive( false );
		resultsParams.SetUp( results );
		
		// One frame passes before the fade starts.
		yield return null;
		
		// Without a transition controller the results are shown right after that frame, with no
		// fade.
		if(Singleton<CameraTransitionController>.Exists)
		{
			Singleton<CameraTransitionController>.Instance.ToBlack();
	
			while( Singleton<CameraTransitionController>.Instance.Animating )
			{
				yield return null;
			}
		}

		Singleton<WindowManager>.Instance.ShowDialog( resultsParams );	
		resultsParams.StartSequence();
	}
	
	IEnumerator CloseAchievement()
	{
		if(achievementParams)
		{
			// Uses real time, so it is not affected by Time.timeScale. The toast stays on for its
			// scale-in time plus 2 seconds, then the tween plays in reverse, and the HUD hides
			// after one more tween duration.
			float timer = Time.realtimeSinceStartup + achievementParams.tweenScale.duration + 2;
			while(timer > Time.realtimeSinceStartup)
			{
				yield return null;
			}
			achievementParams.tweenScale.Play( false );
			
			timer = Time.realtimeSinceStartup + achievementParams.tweenScale.duration;
			while(timer > Time.realtimeSinceStartup)
			{
				yield return null;
			}
			spawnedAchievementHUD.SetActive( false );
			canShowAchievement = true;
			// Recursion here is bounded: ShowAchievement starts a new coroutine and returns, so
			// the queue drains one title per toast cycle.
			if( achievementStack.Count > 0 )
			{
				string next = achievementStack[ 0 ];
				achievementStack.RemoveAt( 0 );
				ShowAchievement( next );
			}
		}
		
		yield return null;
	}
		
	public string UpdateOfferCountdown()
	{
		// Fields are cut at 3600 and 60 seconds. For example, 7384 seconds remaining: 7384/3600
		// gives 2 for the first field, the 184 left divided by 60 gives 3, and 4 is left over, so
		// the fields are 2, 3 and 4.
		long sec = 60;
		long minuteSec = sec * 60;
		long hourSec = minuteSec * 24;
		long remainingSec = Singleton< GameUnlockManager >.Instance.GetRemainingOfferTime();
		
		string str = string.Empty;
		if( remainingSec > 0 )
		{
			long days = (remainingSec / minuteSec);
			long hourSecTotal = days * minuteSec;
			long hour = (remainingSec - hourSecTotal) / sec;
			long minSecTotal = hour * sec;
			long min = (remainingSec - hourSecTotal - minSecTotal);

			str = days.ToString( "0#" ) + ":" + hour.ToString( "0#" ) + ":" + min.ToString( "0#" );
		}
		else{
			// Zero or negative remaining time shows this fixed string.
			str = "00:00:00";		
		}
		return str;
	}

	public void DisableInput()
	{
		// A mask of 0 takes no layer, which GetInputEnabled tests for; -1 would take every layer.
		UICamera.eventHandler.eventReceiverMask = 0;
	}

	public void EnableInput()
	{
		// Input is restored to the GUI layer only, so any other layer the mask held before
		// DisableInput is not brought back.
		UICamera.eventHandler.eventReceiverMask = Constants.MakeLayerMask( Constants.Layers.GUI );
	}

	public bool GetInputEnabled()
	{
		return UICamera.eventHandler.eventReceiverMask != 0 ;
	}

	public void ShowDialog( string descriptionText, string acceptText, string acceptText2 = null, string titleText = null, System.Action< int > acceptCallback = null )
	{
		// The confirm box is cached like other prefabs, so a second call reuses it and SetUp
		// overwrites the earlier text and callback.
		GameObject spawnedDialog = this.SpawnPrefab( confirmBoxPrefab );
		UIConfirmationBox params_ = spawnedDialog.GetComponent< UIConfirmationBox >();
		Logger.Assert( params_ != null, "Trying to spawn a dialog that doesn't have a UIConfirmationBox in its root! (" + confirmBoxPrefab.name + ")" );
		if( params_ != null )
		{
			params_.SetUp( descriptionText, acceptText, acceptText2, titleText, acceptCallback );

			Singleton< WindowManager >.Instance.ShowDialog( params_ );
		}
	}
	
	public string GetGradeIcon( InventoryManager.LevelGrade grade )
	{
		// The initial value is overwritten in every case; a grade not listed gives an empty
		// string.
		string icon  = "gradeC";
		switch( grade )
		{
			case InventoryManager.LevelGrade.A:icon = "gradeA";break;
			case InventoryManager.LevelGrade.B:icon = "gradeB";break;
			case InventoryManager.LevelGrade.C:icon = "gradeC";break;
			case InventoryManager.LevelGrade.S:icon = "gradeS";break;
			default:icon = string.Empty;break;
		}
		return icon;
	}
	
	public string GetGradeIconLevelMap( InventoryManager.LevelGrade grade )
	{
		string icon  = "gradeC_levelMap";
		switch( grade )
		{
			case InventoryManager.LevelGrade.A:icon = "gradeA_levelMap";break;
			case InventoryManager.LevelGrade.B:icon = "gradeB_levelMap";break;
			case InventoryManager.LevelGrade.C:icon = "gradeC_levelMap";break;
			case InventoryManager.LevelGrade.S:icon = "gradeS_levelMap";break;
			default:icon = string.Empty;break;
		}
		return icon;
	}
	
	public float ShowLevelLoading( string levelName )//show level ready, return the time level ready 
	{
		// Created once on demand and never put in levelUIObjects, so FlushLevelUI does not destroy
		// it.
		if(spawnedLevelReady == null)
		{
			spawnedLevelReady = NGUITools.AddChild( root, levelReadyPrefab );
		}	

		UILevelReady ui = spawnedLevelReady.GetComponent<UILevelReady>();
		spawnedLevelReady.SetActive(true);
		float readyTime = ui.ShowLoading(levelName);
		return readyTime;
	}
		
	public void ShowLevelReady()
	{
		if(spawnedLevelReady == null)
		{
			spawnedLevelReady = NGUITools.AddChild( root, levelReadyPrefab );
		}	

		UILevelReady ui = spawnedLevelReady.GetComponent<UILevelReady>();
		spawnedLevelReady.SetActive(true);
		ui.ShowReady();
	}
	
	public void HideLevelReady()
	{
		// Does nothing if the object was never spawned.
		if(spawnedLevelReady != null)
		{
			UILevelReady ui = spawnedLevelReady.GetComponent<UILevelReady>();
			ui.Hide();
		}
	}
	
	public void ShowGameUnlockDialog(System.Action completeCallback)
	{		
		GameObject newDialog = Singleton<UIManager>.Instance.SpawnPrefab(unlockGameUIPrefab);
		UIUnlockFullGameScreen unlockUI = newDialog.GetComponent<UIUnlockFullGameScreen>();
		unlockUI.Setup( completeCallback );
		
		Singleton<WindowManager>.Instance.ShowDialog(unlockUI);	
	}
}

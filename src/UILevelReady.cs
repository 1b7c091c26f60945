/*
 * Loading and ready screen around a level start. ShowLoading clears the window stack unless a
 * one-shot flag says that was done already, resets the screen, fills the raven slots from a
 * scripted or random sequence, starts their tweens and returns the longest tween time. ShowReady
 * brings back the play button and plays the mask tween that ShowLoading disabled, and Hide plays
 * the slide-off and play-button tweens. HideComplete shows each first-time tutorial that applies,
 * then deactivates the screen.
 */
using UnityEngine;

public class UILevelReady : MonoBehaviour {
	public GameObject playButton;
	public GameObject edgeFrame;
	public GameObject loadingMask;
	public GameObject loadingAnimation;
	
	public TweenPosition slideOffTween;
	public UITweener hidePlay;
	public UITweener hideLoadingMask;
	
	public RavenEntry[] ravens;
	private string mLevelName;
	private int index = 1;
	
	public float ShowLoading(string levelName)
	{
		// HadClearS skips the clearing once and is then reset, so the next call clears again.
		if(test.intance.HadClearS==false){
			
			
			Singleton<WindowManager>.Instance.HideMask();
			
			Singleton<WindowManager>.Instance.clearStack();
			
		}
		else
		{
			
			test.intance.HadClearS=false;
			
		}
		// Turn off the play button
		playButton.SetActive(false);
		edgeFrame.SetActive(true);
		loadingMask.SetActive(true);

		hideLoadingMask.ResetToBeginning();
		hideLoadingMask.enabled=false;
		slideOffTween.ResetToBeginning();
		slideOffTween.enabled=false;
		hidePlay.enabled=false;
		
		mLevelName = levelName;
		
		for(int i = 0; i < ravens.Length; ++i)
		{
			ravens[i].gameObject.SetActive(false);
		}
		
		// One more than the number of levels already completed: 4 completed gives 5. Both the
		// scripted and the random ravens use this index.
		int currentLevelIndex = Singleton<ObjectivesManager>.Instance.CountTotalCompletedObjectivesByType(ObjectivesManager.ObjectiveType.CompleteLevel) + 1;
		
		RavenDatabase.RavenInfo[] ravenSequence = null;
		// A scripted sequence is used only for a level not yet completed, so replays get random
		// ravens only.
		if(!Singleton<ObjectivesManager>.Instance.IsObjectiveCompleted(levelName, ObjectivesManager.ObjectiveType.CompleteLevel))
		{
			ravenSequence = Singleton<RavenDatabase>.Instance.GetSequence(currentLevelIndex);
		}
		
		int count = 0;
		// Each raven set up gets a number 1 to 3 below the previous one, since the int
		// Random.Range excludes its upper bound. With 3 slots the start is 13 and the last number
		// lands between 4 and 10. At most 3 is taken per slot, so the number stays above zero.
		int ravenNumber = (ravens.Length * 4) + 1;
		
		if(ravenSequence != null)
		{
			// Scripted entries beyond the slot count are dropped, and a shorter sequence leaves
			// the remaining slots to random ravens.
			count = Mathf.Min(ravenSequence.Length, ravens.Length);
			
			for(int i = 0; i < count; ++i)
			{
				ravens[i].gameObject.SetActive(true);
				ravenNumber -= Random.Range(1, 4);
				ravens[i].Setup(ravenSequence[i], ravenNumber);
			}
		}
		
		for(int i = count; i < ravens.Length; ++i)
		{
			ravens[i].gameObject.SetActive(true);
			RavenDatabase.RavenInfo info = Singleton<RavenDatabase>.Instance.GetRandom(currentLevelIndex);
			// A null random entry leaves its slot active without Setup and without using up a
			// number.
			if(info != null)
			{
				ravenNumber -= Random.Range(1, 4);
				ravens[i].Setup(info, ravenNumber);
			}
		}
		
		// The longest duration plus delay among active ravens with a TweenPosition, or 0 if there
		// are none. Each raven is moved to its tween's start point before the tween restarts.
		float animationDuration = 0;
		for(int i = 0; i < ravens.Length; ++i)
		{
			if(ravens[i].gameObject.activeSelf)
			{
				TweenPosition tween = ravens[i].gameObject.GetComponent<TweenPosition>();
				if(tween)
				{
					animationDuration = Mathf.Max(tween.duration + tween.delay, animationDuration);
					
					ravens[i].transform.localPosition = tween.from;
					
					tween.ResetToBeginning();
					tween.Play();
				}
			}
		}
		
		loadingAnimation.SetActive(true);
		
		// Every raven is deactivated again before returning, after its tween was started.
		for(int i = 0; i < ravens.Length; ++i)
		{
			ravens[i].gameObject.SetActive(false);
		}
		
		return animationDuration;
	}
	
	public void ShowReady()
	{
		playButton.SetActive(true);
		hideLoadingMask.enabled = true;
		hideLoadingMask.Play();
		hidePlay.ResetToBeginning();
		
		loadingAnimation.SetActive(false);
	}
	
	public void Hide()
	{
		slideOffTween.Play();
		hidePlay.Play();
	}
	
	/// <summary>
	/// Objective tutorials run only outside tournaments, and only for the first matching type whose
	/// flag is 0. Setting the flag to 1 keeps that tutorial from showing again, and the tournament
	/// tutorial uses its own flag the same way.
	/// </summary>
	public void HideComplete()
	{
		// Immediate Tutorial code
		if(mLevelName == "EasyBounce" && !Singleton<TournamentManager>.Instance.TournamentActive &&
			Singleton<InventoryManager>.Instance.GetotherData("TutorialState") == 5)
		{
			Singleton<UIManager>.Instance.SpawnPrefab(TutorialGameObject.Instance.m_Tutorial_4_2);
		}
		
		if(!Singleton<TournamentManager>.Instance.TournamentActive)
		{
			ObjectivesManager.ObjectiveType type = Singleton<ObjectivesManager>.Instance.SelectedObjective;
			if(type == ObjectivesManager.ObjectiveType.RedCoins &&
				Singleton<InventoryManager>.Instance.GetotherData("Tutorial_redcoin")==0)
			{
				Singleton<InventoryManager>.Instance.SetotherData("Tutorial_redcoin",1);
				TutorialGameObject.Instance.CreatPrefab_showSO(
					TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						5,"jieshuo_show_redcoin_say","jieshuo_show_redcoin_show","crest_diamond_on");
			}
			else if (type == ObjectivesManager.ObjectiveType.Rain &&
				Singleton<InventoryManager>.Instance.GetotherData("Tutorial_rain")==0)
			{
				Singleton<InventoryManager>.Instance.SetotherData("Tutorial_rain",1);
				TutorialGameObject.Instance.CreatPrefab_showSO(
					TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						0,"jieshuo_show_bluerain_say","jieshuo_show_bluerain_show","crest_umbrella_on");
			}
			else if(type == ObjectivesManager.ObjectiveType.Bowling &&
				    Singleton<InventoryManager>.Instance.GetotherData("Tutorial_bowling")==0){
					Singleton<InventoryManager>.Instance.SetotherData("Tutorial_bowling",1);
					TutorialGameObject.Instance.CreatPrefab_showSO(
						TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						1,"jieshuo_show_bolling_say","jieshuo_show_bolling_show","crest_bowling_on");
			}
			else if(type == ObjectivesManager.ObjectiveType.DeathCoins &&
				     Singleton<InventoryManager>.Instance.GetotherData("Tutorial_deathcoin")==0){
					Singleton<InventoryManager>.Instance.SetotherData("Tutorial_deathcoin",1);
					TutorialGameObject.Instance.CreatPrefab_showSO(
						TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						2,"jieshuo_show_deathcoin_say","jieshuo_show_deathcoin_show","crest_deathCoin_on");
			}
			else if(type == ObjectivesManager.ObjectiveType.Pacifist &&
				     Singleton<InventoryManager>.Instance.GetotherData("Tutorial_pacifist")==0){
					Singleton<InventoryManager>.Instance.SetotherData("Tutorial_pacifist",1);
					TutorialGameObject.Instance.CreatPrefab_showSO(
						TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						4,"jieshuo_noweapon_say","jieshuo_noweapon_show","crest_peace_on");
			}
			else if(type == ObjectivesManager.ObjectiveType.Fairy &&
				     Singleton<InventoryManager>.Instance.GetotherData("Tutorial_fairy")==0){
					Singleton<InventoryManager>.Instance.SetotherData("Tutorial_fairy",1);
					TutorialGameObject.Instance.CreatPrefab_showSO(
						TutorialGameObject.Instance.m_Tutorial_selObj).GetComponent<boxScreen_slobj>().setTexture(
						3,"jieshuo_show_Fairy_say","jieshuo_show_Fairy_show","crest_net_on");
			}
		}
		
		if(Singleton<TournamentManager>.Instance.TournamentActive &&
			Singleton<InventoryManager>.Instance.GetotherData("TutorialTournament2")==0)
		{
			Singleton<UIManager>.Instance.SpawnPrefab(TutorialGameObject.Instance.m_Tutorial_Tournament2);
			Singleton<InventoryManager>.Instance.SetotherData("TutorialTournament2",1);
		}
		
		gameObject.SetActive(false);
	}
}

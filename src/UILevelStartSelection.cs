/*
 * One objective crest on the level start screen. UpdateStatus sets its type, lock and completion
 * state, text and sprite; a default-selected crest goes through the manager when there is one,
 * which selects it only if unlocked. ChangeCrestState marks the crest unlocked at once but keeps
 * the locked sprite until any camera transition and the delay have passed, then adds the effect,
 * plays the sound and switches the sprite. Clicking an unlocked crest selects it; a locked one
 * only plays the cancel sound.
 */
using UnityEngine;
using System.Collections;

public class UILevelStartSelection : MonoBehaviour {
	public UILabel textLabel;
	public UILevelStartSelectionManager manager;
	
	public UISprite spriteIcon;
	public GameObject completedIcon;
	public GameObject selectedIcon;
	
	private bool unlocked;
	
	private string textString;
	private bool defaultSelected;
	
	private bool completed;
	private ObjectivesManager.ObjectiveType type;
	
	public GameObject shieldUnlockedFX;
	public AudioSet shieldUnlockedSFX;
	
	public bool Unlocked { get {return unlocked;}}
	
	public void UpdateStatus(ObjectivesManager.ObjectiveType objType, bool isCompleted, bool isUnlocked, bool isSelected)
	{
		type = objType;
		
		completed = isCompleted;
		unlocked = isUnlocked;
		defaultSelected = isSelected;
		
		textString = Singleton<ObjectivesManager>.Instance.GetObjectiveText(type);
		spriteIcon.spriteName = Singleton<ObjectivesManager>.Instance.ObjectiveSpriteName(type, unlocked, completed);
		selectedIcon.SetActive(false);
		completedIcon.SetActive(completed);
		
		
		if(defaultSelected)
		{
			if(manager)
			{
				manager.UpdateSelected(this);
			}
			// The text is shown even when the manager refuses a locked crest.
			textLabel.text = textString;
		
		}
		
	}

	public void StartCrestChange(ObjectivesManager.ObjectiveType  objType, bool isSelected, float timeDelay)
	{
		StartCoroutine( ChangeCrestState(objType, isSelected, timeDelay) );
	}
		
	public IEnumerator ChangeCrestState(ObjectivesManager.ObjectiveType  objType, bool isSelected, float timeDelay)
	{
		type = objType;
		defaultSelected = isSelected;
		unlocked = true;
		
		textString = Singleton<ObjectivesManager>.Instance.GetObjectiveText(type);
		spriteIcon.spriteName = Singleton<ObjectivesManager>.Instance.ObjectiveSpriteName(type, false, false);
		selectedIcon.SetActive(false);
		completedIcon.SetActive(false);
		
		
		if(defaultSelected)
		{
			if(manager)
			{
				manager.UpdateSelected(this);
			}
		
			textLabel.text = textString;
			
		}

		// Waits at least one frame, then for as long as the transition reports Animating.
		if(Singleton<CameraTransitionController>.Exists)
		{
			yield return null;
			while(Singleton<CameraTransitionController>.Instance.Animating)
			{
				yield return null;
			}
		}

		yield return new WaitForSeconds(timeDelay);

		Camera uiCamera = UICamera.mainCamera;
		// The effect is added only when a UI camera exists: it is created under the UI root, then
		// moved under this crest at its centre.
		if(uiCamera)
		{
			GameObject banner = NGUITools.AddChild(Singleton<UIManager>.Instance.GetRoot(), shieldUnlockedFX);
			banner.transform.parent = transform;
			banner.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		}
		
		shieldUnlockedSFX.Play();
		
		spriteIcon.spriteName = Singleton<ObjectivesManager>.Instance.ObjectiveSpriteName(type, true, false);
	}
	

	
	public void SelectObject()
	{
		textLabel.text = textString;
		
		selectedIcon.SetActive(true);
		
		// UILevelReady.HideComplete reads this value to choose which objective tutorial to show.
		Singleton<ObjectivesManager>.Instance.SelectedObjective = type;
	}
	
	public void Deselect()
	{
		selectedIcon.SetActive(false);
	}
	
	private void OnClick()
	{	
		if(!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
			return;

		if(unlocked)
		{
			if(manager)
			{
				manager.UpdateSelected(this);
			}
			else
			{
				SelectObject();
			}
			
			Singleton<UISoundPlayer>.Instance.PlayConfirm();
		}
		else
		{
			Singleton<UISoundPlayer>.Instance.PlayCancel();
		}
	}
}

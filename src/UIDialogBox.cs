/*
 * Shows and hides a dialog whose child UIPanels can be raised above other windows and later
 * restored. Show activates the dialog, records each panel's depth and plays the show tween. Accept
 * or Cancel store a result and ask WindowManager to hide the dialog. Hide closes after its tween
 * finishes, or at once if there is no tween. Close restores the depths, passes a stored result to
 * CloseWithValue and deactivates the dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDialogBox : MonoBehaviour
{
	public UITweener showDialogTween;
	public UITweener hideDialogTween;
	
	private int maxDepth = 0;
	private Dictionary<UIPanel, int> panelDepths = new Dictionary<UIPanel, int>();
	
	/// <summary>
	/// -1 means no result; Close forwards only values above -1.
	/// </summary>
	private int lastAcceptValue = -1;
	
	public virtual void OnEnable()
	{
		EventManager.OnCloseUIDialogBox += Accept;
	}
	
	public virtual void OnDisable()
	{
		EventManager.OnCloseUIDialogBox -= Accept;
	}
	
	public int MaxPanelDepth
	{
		get { return maxDepth; }
	}
	
	/// <summary>
	/// The finish callbacks name their methods by string, so renaming either transition method
	/// stops it firing.
	/// </summary>
	public virtual void Awake()
	{
		if(showDialogTween)
		{
			showDialogTween.enabled = false;
			EventDelegate showDelegate = new EventDelegate(this, "ShowTransitionComplete");
			showDialogTween.onFinished.Add(showDelegate);
		}
		
		if(hideDialogTween)
		{
			hideDialogTween.enabled = false;
			EventDelegate hideDelegate = new EventDelegate(this, "HideTransitionComplete");
			hideDialogTween.onFinished.Add(hideDelegate);
		}
	}
	
	public void Show()
	{
		gameObject.SetActive(true);
		
		panelDepths.Clear();
		UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
		for(int i = 0; i < panels.Length; ++i)
		{
			// Close looks each panel up in this map, so it relies on Show having recorded every
			// panel under the dialog.
			panelDepths[panels[i]] = panels[i].depth;
		}
		
		if(showDialogTween != null)
		{
			showDialogTween.ResetToBeginning();
			showDialogTween.Play(true);
		}
		
		lastAcceptValue = -1;
	}
	
	public void Hide()
	{
		if(hideDialogTween != null)
		{
			hideDialogTween.ResetToBeginning();
			hideDialogTween.Play(true);
		}
		else
		{
			// With no hide tween, HideTransitionComplete does not close the dialog, so Close is
			// called here directly.
			HideTransitionComplete();
			Close();
		}
	}
	
	/// <summary>
	/// Adds to the current depths, not the recorded ones: panels at 0 and 2 with baseDepth 10
	/// become 10 and 12, and MaxPanelDepth is 12. A second call before Close adds 10 again, and
	/// maxDepth never reports below 0.
	/// </summary>
	public void BringToFront(int baseDepth)
	{
		UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
		
		maxDepth = 0;
		for(int i = 0; i < panels.Length; ++i)
		{
			UIPanel panel = panels[i];
			panel.depth += baseDepth;
			maxDepth = Mathf.Max(maxDepth, panel.depth);
		}
		
		if(panels.Length == 0)
		{
			Logger.Log("Couldn't find a UIPanel for dialog " + gameObject.name + ", that's probably bad.");
		}
	}
	
	public virtual void Accept(int value)
	{
		lastAcceptValue = value;
		
		Singleton<WindowManager>.Instance.HideDialog(this);
	}
	
	public virtual void Cancel()
	{
		lastAcceptValue = -1;
		
		Singleton<WindowManager>.Instance.HideDialog(this);
	}
	
	public virtual bool MustBeOnTop()
	{
		return false;
	}
	
	protected virtual void CloseWithValue(int value)
	{
	}
	
	protected virtual void Close()
	{
		Singleton<WindowManager>.Instance.CloseDialog(this);
		
		UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
		for(int i = 0; i < panels.Length; ++i)
		{
			panels[i].depth = panelDepths[panels[i]];
		}
		
		if(lastAcceptValue > -1)
		{
			CloseWithValue(lastAcceptValue);
		}
		
		gameObject.SetActive(false);
	}
	
	protected virtual void ShowTransitionComplete()
	{
	}
	
	protected virtual void HideTransitionComplete()
	{
		if(hideDialogTween)
		{
			Close();
		}
	}
}

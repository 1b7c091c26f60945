/*
 * Dialog button that accepts its dialog with acceptValue as soon as it starts. After that, it
 * passes approved clicks on as Cancel or Accept.
 */
using UnityEngine;

public class UIDialogBoxButton_startlevel : MonoBehaviour
{
	public UIDialogBox dialogBox;
	public Action action;
	public int acceptValue;
	
	private void Start() {
		dialogBox.Accept(acceptValue);
	}

	public enum Action {
		Accept,
		Cancel
	}
	
	public void OnClick()
	{
		if(!Singleton<ClickFocusManager>.Instance.ProposeClick(gameObject.collider))
			return;
		
		if(dialogBox != null)
		{
			if(action == Action.Cancel)
			{
				dialogBox.Cancel();
			}
			else if(action == Action.Accept)
			{
				dialogBox.Accept(acceptValue);
			}
		}
	}
}

/*
 * Button that sends a click, once ClickFocusManager approves it, to its dialog as Cancel or as
 * Accept with acceptValue. A dialog with one specific clone name is accepted as soon as the button
 * starts.
 */
using UnityEngine;

public class UIDialogBoxButton : MonoBehaviour
{
	public UIDialogBox dialogBox;
	public Action action;
	public int acceptValue;
	
	private void Start() {
		if(dialogBox.name== "UI Unlock Full Game Screen(Clone)"){
			dialogBox.Accept(acceptValue);
		}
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
				if(Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState")==Common_clamp.get_liner_hash("Tutorial_2-1-4",0u)||Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState")==Common_clamp.get_liner_hash("Tutorial_4-1-2",0u)
					||Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState")==Common_clamp.get_liner_hash("Tutorial_5-1-2",0u))
				{
					EventManager.RaiseOnChangeTurorialState();

				}
				// On this button, a GetWalletZuan value under 88 starts a purchase coroutine
				// instead, so the dialog stays open.
				if((transform).name=="AcceptButton_onekey"&&Singleton<InventoryManager>.Instance.GetWalletZuan()<88){

					StartCoroutine(Register.intance.vigossbuy_Goods(15,1,"0"));

				}
				else
				{
					dialogBox.Accept(acceptValue);
				}

			}
		}
	}
}

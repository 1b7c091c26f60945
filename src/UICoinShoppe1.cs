/*
 * Drives a currency shop dialog. Start does no setup. Accept opens a free-offer dialog for -1,
 * only logs for values that index skus, and passes other values to the base dialog.
 * PurchaseCompleted shows the awarded amount in a confirmation dialog, with the currency word
 * chosen from Register.intance.buy_what.
 */
using System;
using UnityEngine;

public class UICoinShoppe1 : UIDialogBox
{
	
	//This script goes on the root object of UI Coin Shoppe!
	public PurchaseManager.SKUType[] skus;
	
	public UILabel[] skuLabels;
	
	//skus buy gold label
	public UILabel[] amountLabels;
	public UnityEngine.GameObject[] skuParentObjects;
	
	//The sale text of amunt!
	public UILabel[] amountsaleLabels;
	
	//Free offer
	public GameObject freeOfferDialogPrefab;
	
	//different massage box
	public GameObject Coins;
	public GameObject Zuanshi;
	
	//change pic
	public UISprite Coins_uisprite;
	public UISprite Zuanshi_uisprite;

	//动画
	private UITweener Coins_tweener;

	public UILabel amounttestLabelsj2;
	public UILabel amounttestLabelsj3;
	public UILabel amounttestLabelsj4;

	public UILabel amounttestLabelsz2;
	public UILabel amounttestLabelsz3;
	public UILabel amounttestLabelsz4;

	void Start()
	{
	}
	
	public override void Accept(int value)
	{
		if (value == -1)
		{
			//It will be a free offer!
			GameObject dialogObject = UIManager.Instance.SpawnPrefab(freeOfferDialogPrefab);
			UIDialogBox dialog = dialogObject.GetComponent<UIDialogBox>();
			WindowManager.Instance.ShowDialog(dialog);
		}
		else if (value < skus.Length)
		{
			UnityEngine.Debug.Log("dfffffffffffffdfdfdffffffffffffffffffffff");
		}
		else {
			base.Accept(value);
		}
	}
	
	
	private void PurchaseCompleted(int amountAwarded)
	{
		// Awards of zero or less show no dialog.
		if (amountAwarded > 0)
		{
			string messageString = string.Empty;
			
			UnityEngine.Debug.Log(".......................         :"+skus);
			
			// Only "Zuanshi" and "Coins" pick a currency word. Any other buy_what value leaves the
			// message empty, but the dialog still opens.
			if(Register.intance.buy_what.Equals("Zuanshi"))
			{
				// The "#,#" format groups thousands, for example 12500 becomes "12,500".
				messageString = string.Format(Localization.Localize("GotNotesFormat"), amountAwarded.ToString("#,#") ,"钻石");
			}
			else if(Register.intance.buy_what.Equals("Coins")){
				messageString = string.Format(Localization.Localize("GotNotesFormat"), amountAwarded.ToString("#,#") , "金币");
			}
			
			
			
			Singleton<UIManager>.Instance.ShowDialog(messageString, "AcceptButton", null, null, delegate(int selectedValue)
				{
					Singleton<UISoundPlayer>.Instance.PlayConfirm();
				});
		}
	}
}

/*
 * Dialog listing social-network offers, each shown as completed when its inventory event is set,
 * or otherwise with its award amount. Accept with -1 opens the platform's free offers; any other
 * value indexes offers and starts that offer's purchase. PurchaseCompleted marks the offer done,
 * opens the matching social action, refreshes the list and shows a message.
 */
using UnityEngine;
using System;

public class UIFreeOffers : UIDialogBox
{
	/// <summary>
	/// Index of the offer whose purchase is pending, or -1. Further Accept calls are ignored until
	/// PurchaseCompleted resets it.
	/// </summary>
	private int lastOffer = -1;
	
	[Serializable]
	public class SocialNetworkOffer {
		public PurchaseManager.SKUType sku;
		public InventoryManager.SpecialEvents eventType;
		public GameObject root;
		public UILabel amount;
		public GameObject completed;
	}
	
	public SocialNetworkOffer[] offers;
	
	private void Start()
	{
		UpdateStatus();
	}
	
	private void OnEnable()
	{
		Singleton<MusicController>.Instance.StopMusic();
	}
	
	private void OnDisable()
	{
		Singleton<MusicController>.Instance.StartMusic();
	}
	
	private void UpdateStatus()
	{
		for(int i = 0; i < offers.Length; i++)
		{
			if(Singleton<InventoryManager>.Instance.GetEvent(offers[i].eventType))
			{
				offers[i].root.SetActive(false);
				offers[i].completed.SetActive(true);
			}
			else
			{
				offers[i].root.SetActive(true);
				offers[i].completed.SetActive(false);
				
				// "#,#" groups thousands, so 1500 shows as 1,500 in an English culture, and an
				// amount of 0 shows as an empty string.
				offers[i].amount.text = Singleton<PurchaseManager>.Instance.GetAwardAmount(offers[i].sku).ToString("#,#");
			}
		}
	}
	
	public override void Accept(int value)
	{
		if(value == -1)
		{
			PlatformTools.Instance.ShowFreeOffers();
		}
		else if(lastOffer == -1 && !Singleton<InventoryManager>.Instance.GetEvent(offers[value].eventType))
		{
			lastOffer = value;
				Singleton<PurchaseManager>.Instance.PurchaseSKU(offers[value].sku, PurchaseCompleted);
		}
	}
	
	private void PurchaseCompleted(int amount)
	{
		if(amount > 0)
		{
			Singleton<InventoryManager>.Instance.SetEvent(offers[lastOffer].eventType, true);
			switch(offers[lastOffer].sku)
			{
			case PurchaseManager.SKUType.FacebookOffer:
				PlatformTools.Instance.FacebookLike();
				break;
			case PurchaseManager.SKUType.TwitterOffer:
				PlatformTools.Instance.TwitterFollow();
				break;
			case PurchaseManager.SKUType.GooglePlusOffer:
				PlatformTools.Instance.GooglePlus1();
				break;
			}
			
			UpdateStatus();
			
			string message = String.Format(Localization.Localize("GotNotesFormat"), amount.ToString("#,#"));
			Singleton<UIManager>.Instance.ShowDialog(message, "AcceptButton", null, null, (selectedValue) => {
				Singleton<UISoundPlayer>.Instance.PlayConfirm();
			});
		}
		
		// Reset even when amount is 0 or less, so a failed purchase can be tried again.
		lastOffer = -1;
	}
}

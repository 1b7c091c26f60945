/*
 * Fills in a currency shop dialog and routes its button values to purchases. Start writes sale
 * percentages, per-SKU prices and award amounts from GM.intance.goodsKey and PurchaseManager into
 * the labels, and toggles each SKU's parent object by whether the item exists. Accept maps -1 to a
 * free-offer dialog and SKU indexes to PurchaseSKU with PurchaseCompleted as callback. The
 * callback shows the awarded amount in a confirmation dialog. updateSelectlist swaps the Coins and
 * Zuanshi panels according to Register.intance.buy_what.
 */
using System;
using UnityEngine;

public class UICoinShoppe : UIDialogBox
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
		
		bool billingFnabled = BillingManager.Instance.BillingAvailable;

		
		
		// The label text is "+ " plus the goods_sale value plus "%". Example: a goods_sale of 20
		// gives "+ 20%". The j labels read goodsKey entries 2–4 and the z labels read entries 6–8.
		amounttestLabelsj2.text = "+ "+GM.intance.goodsKey[2].goods_sale+"%";
		amounttestLabelsj3.text = "+ "+GM.intance.goodsKey[3].goods_sale+"%";
		amounttestLabelsj4.text = "+ "+GM.intance.goodsKey[4].goods_sale+"%";
		
		amounttestLabelsz2.text = "+ "+GM.intance.goodsKey[6].goods_sale+"%";
		amounttestLabelsz3.text = "+ "+GM.intance.goodsKey[7].goods_sale+"%";
		amounttestLabelsz4.text = "+ "+GM.intance.goodsKey[8].goods_sale+"%";
		
		
		// The skus, skuLabels, amountLabels and skuParentObjects arrays are matched by index. The
		// label arrays may be shorter, so each access is length-checked.
		for(int i = 0 ; i < skus.Length ; i++)
		{
			PurchasableItem sku = PurchaseManager.Instance.GetPurchasableItem(skus[i]);
			if (sku != null)
			{
				if (skuParentObjects.Length > i)
				{
					skuParentObjects[i].SetActive(true);
				}
				
				// goodsKey is read at i+1, so SKU 0 uses entry 1. The first four SKUs show
				// comma-field 1 of goods_price plus a suffix. Later ones show field 3 in the form
				// "￥N.00". Example: a price "a,6,b,30" gives "6" and a suffix for i<4, or "￥30.00"
				// otherwise.
				if(i<4)
				{
					if (skuLabels.Length > i)
					{
						skuLabels[i].text = GM.intance.goodsKey[i+1].goods_price.Split(',')[1]+"元";
					}
				}
				else
				{
					if(skuLabels.Length>i)
					{
						skuLabels[i].text = "￥"+GM.intance.goodsKey[i+1].goods_price.Split(',')[3] + ".00";
					}
				}
				
				if (amountLabels.Length > i)
				{
					// The "#,#" format groups thousands: 12500 becomes "12,500". An amount of 0
					// formats as an empty string, leaving just the suffix.
					amountLabels[i].text = PurchaseManager.Instance.GetAwardAmount(skus[i]).ToString("#,#")+"万";
				}				
			}
			else
			{
				if (skuParentObjects.Length > i)
				{
					skuParentObjects[i].SetActive(false);
				}
			}
			
			skuParentObjects [i].SetActive (true);
		}		
	}
	
	public override void Accept(int value)
	{
		// -1 is reserved for the free offer. Values below skus.Length are SKU indexes. Anything
		// else goes to the base dialog handling.
		if (value == -1)
		{
			//It will be a free offer!
			GameObject dialogObject = UIManager.Instance.SpawnPrefab(freeOfferDialogPrefab);
			UIDialogBox dialog = dialogObject.GetComponent<UIDialogBox>();
			WindowManager.Instance.ShowDialog(dialog);
		}
		else if (value < skus.Length)
		{
			PurchaseManager.Instance.PurchaseSKU(skus[value], PurchaseCompleted);
		}
		else {
			UnityEngine.Debug.Log("aaaaaaaaaaaaaaaaaaaa");
			base.Accept(value);
		}
	}
	
	public override void Cancel()
	{
		base.Cancel();
		// Sets the m_NengZhuanQuan flag on GlobalMethod after the base cancel has run.
		GlobalMethod.Instance.m_NengZhuanQuan = true;
	}
	
	private void PurchaseCompleted(int amountAwarded)
	{
		// A zero or negative award shows nothing.
		if (amountAwarded > 0)
		{
			string messageString = string.Empty;
			
			UnityEngine.Debug.Log(".......................         :"+skus);
			messageString = string.Format(Localization.Localize("GotNotesFormat"), amountAwarded.ToString("#,#") + "万", "金币");
			
			Singleton<UIManager>.Instance.ShowDialog(messageString, "AcceptButton", null, null, delegate(int selectedValue)
				{
					Singleton<UISoundPlayer>.Instance.PlayConfirm();
				});
		}
	}
	
	void Update ()
	{
	}
	
	//切换购物界面
	private void updateSelectlist(){
		
		switch (Register.intance.buy_what) {
			
		
			case "Coins":
				// When shopClick is false, the tweens and button sprites are switched too. When it
				// is true, only the panels change. The flag is cleared either way, so it affects a
				// single call.
				if(!Register.intance.shopClick) {
					GameObject.Find("Coins_buy").GetComponent<UITweener>().Play(true);
					GameObject.Find("Zuanshi_buy").GetComponent<UITweener>().Play(false);
				
					Coins_uisprite.spriteName = "buttonYellow_on";
					Zuanshi_uisprite.spriteName = "buttonYellow_off";
				} 
				
					Coins.SetActive(true);
				Zuanshi.SetActive(false);
				
				Register.intance.shopClick = false;
				break;
			case "Zuanshi":
				if(!Register.intance.shopClick) {
					
					GameObject.Find("Coins_buy").GetComponent<UITweener>().Play(false);
					GameObject.Find("Zuanshi_buy").GetComponent<UITweener>().Play(true);
				
					Coins_uisprite.spriteName = "buttonYellow_off";
					Zuanshi_uisprite.spriteName = "buttonYellow_on";
				
					
				}
				
				Coins.SetActive(false);
				Zuanshi.SetActive(true);	
				
				
				Register.intance.shopClick = false ;
				
				break;
				
			}
	}
}

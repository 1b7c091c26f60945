/*
 * Shows a purchase offer after the player dies, picking one of goods 12, 11 or 10 from the death
 * count and `HaveBoughttthis`, and writing the choice as 3, 4 or 5 onto the button's
 * `acceptValue`. `Accept` subscribes `exit_showpve` to `test.testEvent`, sets `test.canshowshopT`
 * from a wallet check and starts the purchase coroutine. `CloseWithValue` removes that
 * subscription and then restarts the level or offers the store.
 */
using UnityEngine;
using System;

public class UItaochuangScreen_showPVE : UIDialogBox
{
	public static UItaochuangScreen_showPVE intance;
	public UISprite ItemSprite;
	public GameObject buttonYongyou;
	void OnEnable()//注册进游戏界面的时候
	{
		showItemCheck();
	}
	void OnDisable()
	{
		test.canshowshopT=false;
	}
	private void showItemCheck()
	{
		// A death count of 4 checks goods 12, 11 and 10 in that order, 8 checks only 11 and 10,
		// and 12 always offers item 5; any other count leaves the sprite and `acceptValue`
		// unchanged.
		if(test.deadtimes==4)
		{
			if(test.intance.HaveBoughttthis(12))
			{
				showItem(3);
			}
			else if(test.intance.HaveBoughttthis(11))
			{
				showItem(4);
			}
			else if(test.intance.HaveBoughttthis(10))
			{
				showItem(5);
			}
		}
		else if(test.deadtimes==8)
		{
			if(test.intance.HaveBoughttthis(11))
			{
				showItem(4);
			}
			else if(test.intance.HaveBoughttthis(10))
			{
				showItem(5);
			}
		}
		else if(test.deadtimes==12)
		{
			showItem(5);
		}
	}
	private void showItem(int value)
	{
		// Values 3, 4 and 5 match the `Accept` branches that buy goods 12, 11 and 10.
		buttonYongyou.GetComponent<UIDialogBoxButton>().acceptValue=value;
		switch(value)
		{
			case 3:
			ItemSprite.spriteName="princesslibao";
				break;
			case 4:
			ItemSprite.spriteName="pandalibao";
				break;
			case 5:
			ItemSprite.spriteName="sunwukong";
				break;
		}
	}
	public void exit_showpve()
	{
		base.Accept(1);
	}
	public override void Accept(int value)
	{
		// Every call adds another subscription, while `CloseWithValue` removes one.
		test.intance.testEvent += exit_showpve;
		if(value==3)
		{
			// The second comma-separated field of `goods_price` is parsed as the diamond price.
			// With a price of 50 and 30 diamonds, `canshowshopT` becomes true. `int.Parse` throws
			// if that field is not an integer.
			test.canshowshopT=Singleton<InventoryManager>.Instance.GetWalletZuan() >= int.Parse(GM.intance.goodsKey[12].goods_price.Split(',')[1])?false:true;
			StartCoroutine(Register.intance.vigossbuy_Goods(12,1,"0"));
		}
		else if(value==4)
		{
			test.canshowshopT=Singleton<InventoryManager>.Instance.GetWalletZuan() >= int.Parse(GM.intance.goodsKey[11].goods_price.Split(',')[1])?false:true;
			StartCoroutine(Register.intance.vigossbuy_Goods(11,1,"0"));
		}
		else if(value==5)
		{
			test.canshowshopT=Singleton<InventoryManager>.Instance.GetWalletZuan() >= int.Parse(GM.intance.goodsKey[10].goods_price.Split(',')[1])?false:true;
			StartCoroutine(Register.intance.vigossbuy_Goods(10,1,"0"));
		}
		else if(value==6)
		{
			test.canshowshopT=Singleton<InventoryManager>.Instance.GetWalletZuan() >= int.Parse(GM.intance.goodsKey[13].goods_price.Split(',')[1])?false:true;
			StartCoroutine(Register.intance.vigossbuy_Goods(13,1,"0"));
		}
		else if(value==0)
		{
			// Only 0 goes straight to the base class; values other than 0, 3, 4, 5 and 6 do
			// nothing.
			base.Accept(value);
		}
	}
	protected override void CloseWithValue(int value)
	{
		test.intance.testEvent -= exit_showpve;
		// 0 restarts the level directly; any other value asks the player first.
		if(value==0)
		{
			Singleton<GameProgression>.Instance.ResetLevel(false);
		}
		else
		{
			GameObject confirmationBoxGo = Singleton<UIManager>.Instance.SpawnPrefab(test.intance.Tishiscreen);
			UIConfirmationBox confirmationBox = confirmationBoxGo.GetComponent<UIConfirmationBox>();
			if(confirmationBox!=null)
			{
				var message =  Localization.Localize("destaozhang");
				// Accept (0) opens the Store level, while any other answer restarts the level.
				confirmationBox.SetUp(message, "AcceptButton","CancelButton", string.Empty, delegate(int acceptValue) {
					if (acceptValue == 0)
					{
						Singleton<GameProgression>.Instance.GoToLevel("Store");
					}
					else
					{
						Singleton<GameProgression>.Instance.ResetLevel(false);
					}
				} );
				Singleton<WindowManager>.Instance.ShowDialog(confirmationBox);
			}
		}
	}
}

/*
 * A store dialog for outfit sets. Accept maps buttons 3–6 to purchase calls for goods 15, 16, 2
 * and 17 and records the choice in swichValue. getTaozhuangItem grants the set's five items and
 * raises test's event, which runs exit. CloseWithValue removes that handler and opens a dialog
 * with the chosen set's localized description; its accept button goes to the Store level.
 */
using UnityEngine;

public class UItaochuangScreen : UIDialogBox
{
	public GameObject m_KeGouMaiBtn;
	public GameObject m_BuKeGouMaiBtn;
	public int m_TaoZhuangInt;
	
	public static UItaochuangScreen intance;
	/// <summary>
	/// The starting value 1 matches no case in CloseWithValue, so the description there would be
	/// empty.
	/// </summary>
	public int swichValue=1;
	
	void Start()
	{
		intance=this;
		SetActiveOfButton();
	}
	
	void SetActiveOfButton()
	{
		// KeGouMai (can buy) shows while the set can still be bought.
		if(!test.intance.HaveBoughttthis(m_TaoZhuangInt))
		{
			m_KeGouMaiBtn.SetActive(false);
			m_BuKeGouMaiBtn.SetActive(true);
		}
		else
		{
			m_KeGouMaiBtn.SetActive(true);
			m_BuKeGouMaiBtn.SetActive(false);
		}
	}
	public void exit()
	{
		base.Accept(0);
	}
	
	public override void Accept(int value)
	{
		// The handler is taken off before it is added, so repeated clicks keep one, which
		// CloseWithValue removes.
		test.intance.testEvent-=new test.testdelegateHandle(exit);
		test.intance.testEvent+=new test.testdelegateHandle(exit);
		// Values outside 3–6 only register the handler and buy nothing.
		if(value==3)
		{
			swichValue=3;
			AndroidAPP.intance.BuyThings_new(15,1,6,false);
		}
		else if(value==4)
		{
			swichValue=4;
			AndroidAPP.intance.BuyThings_new(16,1,6,false);
		}
		else if(value==5)
		{
			swichValue=5;
			AndroidAPP.intance.BuyThings_new(2,1,6,false);
		}
		else if(value==6)
		{
			swichValue=6;
			AndroidAPP.intance.BuyThings_new(17,1,6,false);
		}
	}
	
	public void getTaozhuangItem(int id)
	{
		// item_list is a comma-separated id list that needs at least five entries, for example
		// "3,8,12,20,41"; each entry is parsed and its item name granted.
		Singleton<InventoryManager>.Instance.BuyItem(GM.intance.ItemGetKey[int.Parse((GM.intance.goodsKey[id].item_list).Split(new string[]{","},System.StringSplitOptions.None)[0])].Name,0);
		Singleton<InventoryManager>.Instance.BuyItem(GM.intance.ItemGetKey[int.Parse((GM.intance.goodsKey[id].item_list).Split(new string[]{","},System.StringSplitOptions.None)[1])].Name,0);
		Singleton<InventoryManager>.Instance.BuyItem(GM.intance.ItemGetKey[int.Parse((GM.intance.goodsKey[id].item_list).Split(new string[]{","},System.StringSplitOptions.None)[2])].Name,0);
		Singleton<InventoryManager>.Instance.BuyItem(GM.intance.ItemGetKey[int.Parse((GM.intance.goodsKey[id].item_list).Split(new string[]{","},System.StringSplitOptions.None)[3])].Name,0);
		Singleton<InventoryManager>.Instance.BuyItem(GM.intance.ItemGetKey[int.Parse((GM.intance.goodsKey[id].item_list).Split(new string[]{","},System.StringSplitOptions.None)[4])].Name,0);
		// The buttons are refreshed before the event fires, so they reflect the purchase.
		SetActiveOfButton();
		test.intance.eventGo();
	}
	
	protected override void CloseWithValue(int value)
	{
		// Removing exit here stops later event raises from reaching this closed dialog.
		test.intance.testEvent-=new test.testdelegateHandle(exit);
		GameObject prefabdialog = Singleton<UIManager>.Instance.SpawnPrefab(test.intance.Tishiscreen);
		UIConfirmationBox forgetDataConfirmationBox = prefabdialog.GetComponent<UIConfirmationBox>();
		// If the spawned prefab lacks a UIConfirmationBox, no description is shown.
		if (forgetDataConfirmationBox != null)
		{
			string tishiLabelthis=string.Empty;
			if(swichValue==3)
			{
				tishiLabelthis=Localization.Localize("destaozhang_gongzhu");
			}
			else if(swichValue==4)
			{
				tishiLabelthis=Localization.Localize("destaozhang_xiongmao");
			}
			else if(swichValue==5)
			{
				tishiLabelthis=Localization.Localize("destaozhang_wukong");
			}
			else if(swichValue==6)
			{
				tishiLabelthis=Localization.Localize("destaozhang_xiyangyang");
			}
			forgetDataConfirmationBox.SetUp(tishiLabelthis, "AcceptButton", "CancelButton", string.Empty,
				acceptValue => {
					// Only an accept value of 0 leads to the Store level.
					if(acceptValue==0)
				{Singleton<GameProgression>.Instance.GoToLevel("Store");
				}
			});
			Singleton<WindowManager>.Instance.ShowDialog(forgetDataConfirmationBox);
		}
	}
}

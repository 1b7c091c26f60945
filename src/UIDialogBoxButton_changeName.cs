/*
 * Dialog button whose Accept behaviour depends on its GameObject name: a word check before
 * renaming, two paid refills of a capped value, and a purchase call. Of these Accept branches,
 * only the rename path accepts the dialog; the others leave it open. The static intance points at
 * the instance that ran Start last.
 */
using UnityEngine;

public class UIDialogBoxButton_changeName : MonoBehaviour
{
	public static  UIDialogBoxButton_changeName intance;
	public UIDialogBox dialogBox;
	public Action action;
	public int acceptValue;

	private void Start() {
		intance = this;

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
				Debug.Log("....");
				if((transform).name=="backbuttontest"){
					// An empty result means the name passed and the rename goes ahead. Otherwise
					// the returned text goes into the localized tip and the dialog stays open.
					if(test.intance.FindPingbiFonts(UIfriendxinxiBox.intance.username.text)==string.Empty){
						dialogBox.Accept(acceptValue);
						test.intance.changenameT=true;
						UIfriendxinxiBox.intance.ChangeNamefun();
						test.intance.planehideT=false;
					}
					else
					{

						string content= string.Format(Localization.Localize("pingbiname"),test.intance.FindPingbiFonts(UIfriendxinxiBox.intance.username.text));
						string fanhui="   ";
						test.intance.TipsScreenshow(content,fanhui);


					}



				}

				else if((transform).name=="AcceptButtonTili")
				{

					// The next tier is the stored count plus one, so a stored count of 2 reads
					// currency and price from tourcoinKey[3]. A purchase is attempted only while
					// tilizhi is below its cap.
					int _buy_count = (int)Singleton<InventoryManager>.Instance.GetotherData("strlength_buy_count")+1;
					if(TimeManager.tilizhi<TimeManager.intance.tilishangxian){
						// The coin entry pays through Buycontinue(3, ...) and the other currency
						// through Buycontinue(1, ...). On success the count is saved, the value is
						// filled to the cap and the light is shown. On failure the shop opens on
						// tab 1 or 2.
						if(GM.intance.tourcoinKey[_buy_count].Current=="icon_coins")
						{
							if(Singleton<InventoryManager>.Instance.Buycontinue(3,(uint)GM.intance.tourcoinKey[_buy_count].Price))
							{
								Singleton<InventoryManager>.Instance.SetotherData("strlength_buy_count",_buy_count);
								TimeManager.tilizhi=TimeManager.intance.tilishangxian;
								UITournament.instance.ShowTiliLight();
								UnityEngine.Debug.Log("---------------------------------->tttttttttttttttttttt"+GM.intance.tourcoinKey[_buy_count].Price);
							}
							else
							{
								
								UITournamenttili.instance.showShop(1);
								
							}
							
						}
						else if(GM.intance.tourcoinKey[_buy_count].Current=="zuanshi")
						{
							
							
							
							if(Singleton<InventoryManager>.Instance.Buycontinue(1,(uint)GM.intance.tourcoinKey[_buy_count].Price))
							{
								Singleton<InventoryManager>.Instance.SetotherData("strlength_buy_count",(uint)_buy_count);
								TimeManager.tilizhi=TimeManager.intance.tilishangxian;
								UITournament.instance.ShowTiliLight();
							}
							else
							{
								
								
								UITournamenttili.instance.showShop(2);
								
								
								
							}
							
							
							
							
						}
					}

				}
				else if((transform).name=="AcceptButtonTili_PVE")
				{
					
					// Same pattern for the PVE value, but the count comes from Register and, on
					// success, is passed to the recovery coroutine instead of being stored here.
					int _buy_count = Register.intance.com_tili_buycount+1;
					UnityEngine.Debug.Log("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii"+GM.intance.tilihuifuKey_pve[_buy_count].Current);
					UnityEngine.Debug.Log("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii"+_buy_count);

					if(TimeManager.tilizhi_PVE<TimeManager.intance.tilishangxian_PVE){
						if(GM.intance.tilihuifuKey_pve[_buy_count].Current=="icon_coins")
						{
							if(Singleton<InventoryManager>.Instance.Buycontinue(3,(uint)GM.intance.tilihuifuKey_pve[_buy_count].Price))
							{
								StartCoroutine(Jingjichang.dravanixStrlengthrecover(_buy_count,1));
								TimeManager.tilizhi_PVE=TimeManager.intance.tilishangxian_PVE;
								UnityEngine.Debug.Log("---------------------------------->tttttttttttttttttttt"+GM.intance.tilihuifuKey_pve[_buy_count].Price);
							}
							else
							{
								
								UITournamenttili.instance.showShop(1);
								
							}
							
						}
						else if(GM.intance.tilihuifuKey_pve[_buy_count].Current=="zuanshi")
						{
							if(Singleton<InventoryManager>.Instance.Buycontinue(1,(uint)GM.intance.tilihuifuKey_pve[_buy_count].Price))
							{
								StartCoroutine(Jingjichang.dravanixStrlengthrecover(_buy_count,1));
								TimeManager.tilizhi_PVE=TimeManager.intance.tilishangxian_PVE;
							}
							else
							{
								
								
								UITournamenttili.instance.showShop(2);	
								
								
							}
							
							
							
							
						}
					}
					

				}

				else if((transform).name=="AcceptButtonFuhuo_PVE")
				{
					AndroidAPP.intance.BuyThings_new(14,1,3,true);
					
				}

			}
		}
	}

	public void  Closethescreen()
	{
		dialogBox.Accept(acceptValue);
	}

	/// <summary>
	/// Counts a revive, then takes one from Fuhuocishu. Only when that drops it below
	/// FuhuocishuShangxian is it set to the cap minus one and the dialog accepted: with a cap of 3
	/// and a count of 3, it goes 2, then 3, then 2. The log line needs guanqiaKey_pve to have index
	/// 1.
	/// </summary>
	public void FuhuoFunction()
	{
		LevelEnd.dijicifuhuo++;
		int _level_bit=1;
		UnityEngine.Debug.Log("iiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii"+GM.intance.guanqiaKey_pve[_level_bit].Current);
		

		TimeManager.intance.Fuhuocishu--;
		
		if(TimeManager.intance.Fuhuocishu<TimeManager.intance.FuhuocishuShangxian){
			
			TimeManager.intance.Fuhuocishu=TimeManager.intance.FuhuocishuShangxian;
			TimeManager.intance.Fuhuocishu--;
			test.intance.resetnowT=true;
			Closethescreen();
		}
		
		
	}

}

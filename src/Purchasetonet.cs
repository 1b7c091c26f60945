using UnityEngine;
using System.Collections;
using com.elvodor.model;
using System.IO;


public class Purchasetonet : MonoBehaviour
{
	public Purchasetonet ()
	{
	
   
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	#region 数据收发

	//装备更新
	public static IEnumerator vigossequip_update (int head, int body, int weapon, int shield,int trail)
	{
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		uint myid = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.user_id = myid;
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();		
		// Request id 51. The handler below expects the reply id 52.
		cmd.cmd_id = 51;
		Update_Equip_r_Parameter Update_Equip_r = new Update_Equip_r_Parameter ();	
		int[] zhuangbei = new int[5];
		zhuangbei [0] = head;
		zhuangbei [1] = body;
		zhuangbei [2] = weapon;
		zhuangbei [3] = shield;
		zhuangbei [4] = trail;
		// Slot order head, body, weapon, shield, trail matches the order Player_assist reads from
		// user_equip[0..4].
		for (int geshu=0; geshu<5; geshu++) {
			Item item=new Item();
			item.item_id=(uint)zhuangbei [geshu];
			Update_Equip_r.equit_list.Add(item);
		}	
		//客户端发送的请求参数			
		MemoryStream parameters = new MemoryStream ();
		// The parameter message is serialized to bytes and stored in the CMD, and then the whole
		// envelope is serialized again below.
		ProtoBuf.Serializer.Serialize<Update_Equip_r_Parameter> (parameters, Update_Equip_r);
		// Rewinds so that Read copies the serialized bytes from the start.
		parameters.Position = 0;
		int length1 = (int)parameters.Length;
		byte[] buffer1 = new byte[length1];
		parameters.Read (buffer1, 0, length1);		
		cmd.cmd_parameter = buffer1;
		
		a8.cmd_list.Add (cmd);
		MemoryStream streamA8 = new MemoryStream ();			
		ProtoBuf.Serializer.Serialize<A8_CMD> (streamA8, a8);
		streamA8.Position = 0;
		int lengthA8 = (int)streamA8.Length;
		byte[] bufferA8 = new byte[lengthA8];
		streamA8.Read (bufferA8, 0, lengthA8);
		WWW getData = new WWW (Load1.intance.url, bufferA8);
		yield return getData;
		if (getData.error != null && !getData.error.Equals (string.Empty)) {
			Debug.Log (getData.error);
			test.intance.TipsScreenshow ("由于您的网络不好，不能跟新装备。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);	
			A8_CMD rec_cmd = ProtoBuf.Serializer.Deserialize<A8_CMD> (stream_rec);		
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_resultcmd_resultcmd_resultcmd_result" + rec_c.cmd_result);
				if (rec_c.cmd_result == 0) {
					if (rec_c.cmd_id == 52) {
						byte[] buff = rec_c.cmd_parameter;					
						Stream oo = new MemoryStream (buff);				
						Update_Equip_a_Parameter Update_Equip_a = ProtoBuf.Serializer.Deserialize<Update_Equip_a_Parameter> (oo);
						// Runs only for a successful reply 52.
						GoToPreviousLevelButton_liu.intance.Goback();
					}
				} else {
					// Error results from any command id are routed to resultmaneger.
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}
		}
	}
	//购买物品ok
	public static IEnumerator vigosspurchase (string m, uint t, int itemid)
	{
		Debug.Log ("*********************************************" + itemid);
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		uint myid = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.user_id = myid;
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();		
		// Request id 5. The handler below acts only on reply id 6.
		cmd.cmd_id = 5;
		Purchase_r_Parameters Purchase_r = new Purchase_r_Parameters ();		
		Purchase_r.item_id = (uint)itemid;
		Money costmoney = new Money ();
		// m selects which currency field carries t, and the other two are set to 0. Any other m
		// leaves all three unset.
		if (m.Equals ("zuanshi")) {
			costmoney.coins = 0;
			costmoney.scores = 0;
			costmoney.crystals = t;
		}
		if (m.Equals ("icon_coins")) {
			costmoney.coins = t;
			costmoney.scores = 0;
			costmoney.crystals = 0;
		}
		if (m.Equals ("jingjichang")) {
			costmoney.coins = 0;
			costmoney.scores = t;
			costmoney.crystals = 0;
		}
		Purchase_r.cost_money = costmoney;
		//客户端发送的请求参数			
		MemoryStream parameters = new MemoryStream ();
		ProtoBuf.Serializer.Serialize<Purchase_r_Parameters> (parameters, Purchase_r);
		parameters.Position = 0;
		int length1 = (int)parameters.Length;
		byte[] buffer1 = new byte[length1];
		parameters.Read (buffer1, 0, length1);		
		cmd.cmd_parameter = buffer1;
		a8.cmd_list.Add (cmd);
		MemoryStream streamA8 = new MemoryStream ();			
		ProtoBuf.Serializer.Serialize<A8_CMD> (streamA8, a8);
		streamA8.Position = 0;
		int lengthA8 = (int)streamA8.Length;
		byte[] bufferA8 = new byte[lengthA8];
		streamA8.Read (bufferA8, 0, lengthA8);
		WWW getData = new WWW (Load1.intance.url, bufferA8);
		yield return getData;
		if (getData.error != null && !getData.error.Equals (string.Empty)) {
			Debug.Log (getData.error);
			test.intance.TipsScreenshow ("由于您的网络不好，不能购买。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);	
			A8_CMD rec_cmd = ProtoBuf.Serializer.Deserialize<A8_CMD> (stream_rec);		
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				// The id is checked before the result, so any command other than 6 is ignored
				// entirely, including its errors.
				if (rec_c.cmd_id == 6) {
					Debug.Log ("                 rec_c.cmd_result" + rec_c.cmd_result);
					if (rec_c.cmd_result == 0) {
						byte[] buff = rec_c.cmd_parameter;					
						Stream oo = new MemoryStream (buff);				
						Purchase_a_Parameters Purchase_a = ProtoBuf.Serializer.Deserialize<Purchase_a_Parameters> (oo);	
						// "buyzhuangbei" buys through StoreManager with Itemname and t.
						// "shenjizhuangbei" runs the upgrade path below, and any other value does
						// nothing locally.
						if(Register.intance.buywhat.Equals("buyzhuangbei"))
						{	
						Singleton<StoreManager>.Instance.BuyItem(Register.intance.Itemname,(int)t);		
						}
						else if(Register.intance.buywhat.Equals("shenjizhuangbei"))
						{
							
								string itemName = string.Empty;
							// A StrenYes value of 0 shows the localized name alone. Otherwise "
							// Lv" and the level are appended, for example "Sword Lv3".
							if(GM.intance.StrenYes[GM.intance.ItemGetKey[(int)Purchase_a.item_id].Name]==0)
							{
								itemName = Localization.Localize(GM.intance.ItemGetKey[(int)Purchase_a.item_id].Name);
							}
							else
							{
								itemName = Localization.Localize(GM.intance.ItemGetKey[(int)Purchase_a.item_id].Name)+" Lv"+GM.intance.ItemGetKey[(int)Purchase_a.item_id].Level;
							}
						
							
							long costCoin = t;
							long remainCoin = 0;
							string coinType = string.Empty;
							// The remaining balance is the wallet matching m minus t. Any m other
							// than "zuanshi" or "icon_coins" uses the jifen wallet.
							if(m=="zuanshi")
							{
								remainCoin = Singleton<InventoryManager>.Instance.GetWalletZuan()-t;
								coinType="钻石";
							}
							else if(m == "icon_coins")
							{
								remainCoin = Singleton<InventoryManager>.Instance.GetWallet()-t;
								coinType="金币";
							}
							else
							{
								remainCoin = Singleton<InventoryManager>.Instance.GetWalletJifen()-t;
								coinType="积分";
							}
							Debug.Log("itemName:              "+itemName);
							Debug.Log("costCoin:              "+costCoin);
							Debug.Log("remainCoin:              "+remainCoin);
							Debug.Log("coinType:              "+coinType);
							// Reported to the activity as "itemName,coinType,cost,remaining".
							string tempString = itemName+','+coinType+','+costCoin.ToString()+','+remainCoin.ToString();
							using (var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
							{
								using (var jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
								{
									jo.Call("BuyItem",new object[] { tempString});

								}
							}
							// The next-level key is itemName plus (current itemlevel + 1), so
							// itemlevel 2 looks up itemName + "3". That entry's currency and price
							// go to Buycontinue. Only when Buycontinue returns true is the level
							// incremented and the effect played.
							if (Singleton<InventoryManager>.Instance.Buycontinue (GM.intance.ReturnCurrentID (
								GM.intance.ItemKey [ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items (
									ArmoryEquipButton.itemName + "itemlevel") + 1)].currency), 
									(uint)GM.intance.ItemKey [ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items (
										ArmoryEquipButton.itemName + "itemlevel") + 1)].price)) {
								Singleton<InventoryManager>.Instance.SetAchievementStatus (ArmoryEquipButton.itemName + "itemlevel", 
								Singleton<InventoryManager>.Instance.GetAchievementStatus_items (ArmoryEquipButton.itemName + "itemlevel") + 1);
								Debug.Log("                           wuping            _id           :   "
									+Singleton<InventoryManager>.Instance.GetAchievementStatus(ArmoryEquipButton.itemName
								+"itemlevel"));
								Debug.Log("                           wuping            _name          :   "
									+ArmoryEquipButton.itemName);
								// The flag is set before Effect is called.
								Stenmanager_sc.strensuccess=true;
								Stenmanager_sc.intance.Effect();
							}
						}
					} else {
						Register.intance.resultmaneger (rec_c.cmd_result, "0");
					}
				}
			}
		}
	}
	#endregion 
}

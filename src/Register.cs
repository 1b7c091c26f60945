using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.elvodor.model;

public class Register : MonoBehaviour
{
	public static Register intance;
	public static Dictionary<int, string> m_PurchaseItemDic = new Dictionary<int, string>();

	/// <summary>
	/// Names the flow a server reply or the shared confirm button belongs to; cleared to empty once handled.
	/// </summary>
	public string where = string.Empty;
	public string buy_what = string.Empty;
	public string buywhat = string.Empty;
	public string Itemname = string.Empty;
	public bool buy_Zuanshi;
	public bool is_Coins;
	public bool shopClick;
	public bool refreshstart;
	public bool isassist;
	public bool isgonggao;
	public bool m_isgonggaojiangli;
	public bool isloadpaihangban;
	public bool isrecommend_addfriend;
	public bool isxinshouyindao;
	public bool GetZhoukabuy;
	public int GetZhoukadays;
	public int Zhoukaleft_days;
	public int com_tili_buycount;
	public int haoyouxiezhucount;
	public int leftxiezhucishu;
	public int jieshoutilicount;
	public int lianxuqiandao;
	public int paihangbangcount;
	public int zuigaomuqianpaiming;
	public string jingjichangzuigaopaiming = string.Empty;
	public ulong mail_id;
	/// <summary>
	/// Indexed by mail id: true once that mail's reward has been taken.
	/// </summary>
	public bool[] islingqu;
	public string[] strhaoyou_tuijian_nickname;
	public int[] strhaoyou_tuijian_userid;
	public string[] strhaoyou_add_touxiang;
	public GameObject Userinfo_;

	void Awake ()
	{
		intance = this;
	}

	/// <summary>
	/// Registers this device (the server hands back the same user id for the same device key), then
	/// logs in and hands the player's UserInfo to BackendInterface, which then loads the saved state.
	/// </summary>
	IEnumerator Start ()
	{
		Reg_r_Parameters Reg_r = new Reg_r_Parameters ();
		Reg_r.dev_info = new DeviceInfo ();
		Reg_r.dev_info.Unique_id = Load1.intance.key;
		WWW getData = Post (CmdId.Reg, Reg_r);
		yield return getData;
		Reg_a_Parameters Reg_a = null;
		if (!Reply (getData, CmdId.Reg + 1, ref Reg_a)) {
			yield break;
		}
		Login_r_Parameters Login_r = new Login_r_Parameters ();
		Login_r.user_id = Reg_a.user_id;
		Login_r.unique_id = Load1.intance.key;
		getData = Post (CmdId.Login, Login_r);
		yield return getData;
		Login_a_Parameters Login_a = null;
		if (Reply (getData, CmdId.Login + 1, ref Login_a)) {
			UserInfo info = Login_a.user_info;
			test.intance.username = info.nickname != null ? System.Text.Encoding.UTF8.GetString (info.nickname) : info.user_id.ToString ();
			test.intance.touxiangInfo = info.icon_id;
			lianxuqiandao = info.daily_sign.today_signed == 1 ? (int)info.daily_sign.continous_signed_days : (int)info.daily_sign.continous_signed_days + 1;
			zuigaomuqianpaiming = (int)info.top_arena_rank;
			com_tili_buycount = (int)info.comm_strlength_info.strlength_buy_count;
			jieshoutilicount = info.comm_strlength_info.given_strlength_ids.Count;
			leftxiezhucishu = (int)info.assist_info.left_assist_count;
			TimeManager.intance.SetStrlength (info.arena_strlength_info, info.comm_strlength_info);
			Singleton<BackendInterface>.Instance.SetUserInfo (info);
			// A record's reward is taken when the server says so (the achievements for good, the daily tasks for the
			// day), marked on the saved state once it is loaded.
			while (!Singleton<BackendInterface>.Instance.FirstSyncComplete) {
				yield return null;
			}
			foreach (int id in GM.intance.rewarddiction.Keys) {
				bool taken = (id > 100 ? info.daily_task.daily_task_finished : info.achievement_finished).Contains ((uint)id);
				if (taken != Singleton<InventoryManager>.Instance.GetAchievementStatus ("reward" + id) >= 100f) {
					Singleton<InventoryManager>.Instance.SetAchievementStatus ("reward" + id, taken ? 100f : 0f);
				}
			}
		}
	}

	/// <summary>
	/// Sends one command in the envelope BackendInterface stamps with the user id and device key.
	/// </summary>
	public static WWW Post<P> (uint cmd_id, P p)
	{
		A8_CMD a8 = new A8_CMD ();
		return new WWW (Load1.intance.url, Singleton<BackendInterface>.Instance.S_CMD<P> (ref a8, cmd_id, ref p));
	}

	/// <summary>
	/// Reads the reply cmd_id into t. A network failure is shown as a tip and a non-zero result goes
	/// to resultmaneger; both give false.
	/// </summary>
	public static bool Reply<T> (WWW getData, uint cmd_id, ref T t)
	{
		if (getData.error != null && !getData.error.Equals (string.Empty)) {
			Debug.Log (getData.error);
			test.intance.TipsScreenshow ("您的网络不好，请连接网络。。", string.Empty);
			return false;
		}
		uint result = Singleton<BackendInterface>.Instance.CheckResult<T> (getData.bytes, cmd_id, ref t);
		if (result != 0) {
			intance.resultmaneger (result, "0");
		}
		return result == 0;
	}

	public string Getproductid ()
	{
		return Singleton<BackendInterface>.Instance.GetUserID () + "_" + Utils.TimeSinceEpoch ();
	}

	/// <summary>
	/// Shows what a non-zero result means; wanting crystals opens the crystal shop where the screen
	/// asked for it (test.canshowshopT).
	/// </summary>
	public void resultmaneger (uint cmd_result, string type)
	{
		Debug.Log ("resultmaneger " + cmd_result + " " + type);
		switch (cmd_result) {
		case CmdId.UnknownUser:
			test.intance.TipsScreenshow ("该玩家不存在", string.Empty);
			break;
		case CmdId.NotEnoughCrystals:
			test.intance.TipsScreenshow ("钻石不足", string.Empty);
			if (test.canshowshopT) {
				test.intance.showShop (1);
			}
			break;
		case CmdId.NameInUse:
			test.intance.TipsScreenshow ("该昵称已被使用", string.Empty);
			break;
		case CmdId.AlreadyDone:
			test.intance.TipsScreenshow ("已经领取过了", string.Empty);
			break;
		case CmdId.NotEnoughStrlength:
			test.intance.TipsScreenshow ("体力不足", string.Empty);
			break;
		case CmdId.EmptyName:
			test.intance.TipsScreenshow (Localization.Localize ("pingbiname2"), string.Empty);
			break;
		default:
			test.intance.TipsScreenshow ("操作失败（" + cmd_result + "）", string.Empty);
			break;
		}
	}

	public void dravanixInputerror (string message)
	{
		FriendsScreenManager.intance.errorinput.text = message;
	}

	/// <summary>
	/// Crystals bought with money are already in the wallet: tell the player and save, so the
	/// server holds the new amount.
	/// </summary>
	public void PurchaseCompleted (int count)
	{
		test.intance.TipsScreenshow ("恭喜您获得" + count + "钻石！", "提示");
		Singleton<BackendInterface>.Instance.SaveGameState (true, false);
	}

	/// <summary>
	/// Signs in for the day; the reward is the day's row of the dailysign table.
	/// </summary>
	public IEnumerator vigossdaily_sign (int day, GameObject rewardObj)
	{
		WWW getData = Post<object> (CmdId.DailySign, null);
		yield return getData;
		Daily_signed_a_Parameters Daily_signed_a = null;
		if (Reply (getData, CmdId.DailySign + 1, ref Daily_signed_a)) {
			GM.Tourtcurrent reward = GM.intance.dailysignKey [day];
			Singleton<InventoryManager>.Instance.Addcoin (reward.Current == "zuanshi" ? 1 : 3, reward.Price, "每日签到");
			UIbutton_sc.intance.dailyRewardSet (reward.Current, reward.Price, rewardObj);
		}
	}

	/// <summary>
	/// Buys count of a goods with crystals at the goods table's price (the second field of
	/// goods_price); the server takes the crystals or refuses.
	/// </summary>
	public IEnumerator vigossbuy_Goods (int goods_id, uint count, string type)
	{
		uint cost = uint.Parse (GM.intance.goodsKey [goods_id].goods_price.Split (',') [1]) * count;
		Purchase_r_Parameters Purchase_r = new Purchase_r_Parameters ();
		Purchase_r.item_id = (uint)goods_id;
		Purchase_r.item_count = count;
		Purchase_r.cost_money = new Money ();
		Purchase_r.cost_money.crystals = cost;
		WWW getData = Post (CmdId.Purchase, Purchase_r);
		yield return getData;
		Purchase_a_Parameters Purchase_a = null;
		if (!Reply (getData, CmdId.Purchase + 1, ref Purchase_a)) {
			yield break;
		}
		Singleton<InventoryManager>.Instance.Buycontinue (1, cost);
		test.intance.buysuccessful = true;
		if (goods_id == 9) {
			test.intance.UnlockLevelGate ();
		} else if (goods_id >= 10 && goods_id <= 13) {
			UItaochuangScreen.intance.getTaozhuangItem (goods_id);
		}
	}

	public IEnumerator vigossachievement (uint achievement_id)
	{
		Achievement_r_Parameters Achievement_r = new Achievement_r_Parameters ();
		Achievement_r.achievement_id = achievement_id;
		WWW getData = Post (CmdId.Achievement, Achievement_r);
		yield return getData;
		Achievement_a_Parameters Achievement_a = null;
		if (Reply (getData, CmdId.Achievement + 1, ref Achievement_a)) {
			RecordReward ((int)achievement_id);
		}
	}

	public IEnumerator dravanixDaily_Task (uint task_id)
	{
		Daily_Task_r_Parameters Daily_Task_r = new Daily_Task_r_Parameters ();
		Daily_Task_r.task_id = task_id;
		WWW getData = Post (CmdId.DailyTask, Daily_Task_r);
		yield return getData;
		Daily_Task_a_Parameters Daily_Task_a = null;
		if (Reply (getData, CmdId.DailyTask + 1, ref Daily_Task_a)) {
			RecordReward ((int)task_id);
		}
	}

	/// <summary>
	/// An achievement or daily task pays the record row of the reward table, then the record list
	/// marks it taken.
	/// </summary>
	void RecordReward (int id)
	{
		GM.Reward reward = GM.intance.rewarddiction [id];
		Credit (reward.gold, reward.zuanshi, reward.jifen, "成就奖励");
		UIbutton_xinxisc.intance.vigosswaitachievement (id);
	}

	/// <summary>Coins, crystals and arena points to the wallet.</summary>
	void Credit (int coins, int crystals, int scores, string reason)
	{
		Singleton<InventoryManager>.Instance.Addcoin (3, coins, reason);
		Singleton<InventoryManager>.Instance.Addcoin (1, crystals, reason);
		Singleton<InventoryManager>.Instance.Addcoin (2, scores, reason);
	}

	/// <summary>
	/// Reads a notice or reward mail; the reward the server attached is added to the wallet once.
	/// </summary>
	public IEnumerator vigossreadmail (ulong mail_id)
	{
		MailRead_r_Parameters MailRead_r = new MailRead_r_Parameters ();
		MailRead_r.mail_id = mail_id;
		WWW getData = Post (CmdId.MailRead, MailRead_r);
		yield return getData;
		MailRead_a_Parameters MailRead_a = null;
		if (Reply (getData, CmdId.MailRead + 1, ref MailRead_a)) {
			islingqu [mail_id] = true;
			Credit ((int)MailRead_a.mail_reward.coins, (int)MailRead_a.mail_reward.crystals, (int)MailRead_a.mail_reward.arena_scores, "邮件奖励");
		}
	}

	public IEnumerator dravanixUpdateActivity_Status (uint activity_id, uint status)
	{
		ActivityInfo Activity_r = new ActivityInfo ();
		Activity_r.activity_id = activity_id;
		Activity_r.activity_status = status;
		WWW getData = Post (CmdId.ActivityStatus, Activity_r);
		yield return getData;
		ActivityInfo Activity_a = null;
		Reply (getData, CmdId.ActivityStatus + 1, ref Activity_a);
	}

	/// <summary>
	/// Fetches players to befriend into the recommend list and shows it on the friends screen.
	/// </summary>
	public IEnumerator DravanixFriend_recommand ()
	{
		Friend_Recommand_r_Parameters Friend_Recommand_r = new Friend_Recommand_r_Parameters ();
		Friend_Recommand_r.req_count = 6;
		WWW getData = Post (CmdId.FriendRecommand, Friend_Recommand_r);
		yield return getData;
		Friend_Recommand_a_Parameters Friend_Recommand_a = null;
		if (!Reply (getData, CmdId.FriendRecommand + 1, ref Friend_Recommand_a)) {
			yield break;
		}
		int count = Friend_Recommand_a.recommand_list.Count;
		strhaoyou_tuijian_nickname = new string[count];
		strhaoyou_tuijian_userid = new int[count];
		strhaoyou_add_touxiang = new string[count];
		for (int i = 0; i < count; i++) {
			Friend_Unit friend = Friend_Recommand_a.recommand_list [i];
			strhaoyou_tuijian_nickname [i] = friend.nickname != null ? System.Text.Encoding.UTF8.GetString (friend.nickname) : string.Empty;
			strhaoyou_tuijian_userid [i] = (int)friend.user_id;
			strhaoyou_add_touxiang [i] = test.intance.touxiangSpriteName [friend.icon_id];
		}
		isrecommend_addfriend = true;
		Friend_.ShowList (count, false);
	}

	/// <summary>
	/// Asks a player on the recommend or search list to be a friend; the row's button then shows
	/// the request as sent.
	/// </summary>
	public IEnumerator DravanixFriend_invite_add (int user_id, UILabel buttonLabel, UISprite buttonIcon, GameObject button)
	{
		WWW getData = Friend_.Invite (CmdId.FriendInvite, user_id);
		yield return getData;
		Friend_Invite_a_Parameters Friend_Invite_a = null;
		if (Reply (getData, CmdId.FriendInvite + 1, ref Friend_Invite_a)) {
			buttonLabel.text = "已申请";
			buttonIcon.spriteName = "buttonBlueGrey";
			button.GetComponent<Collider> ().enabled = false;
		}
	}

	/// <summary>
	/// Sends stamina to a friend; the send button waits an hour before it shows again.
	/// </summary>
	public IEnumerator Vigossfriend_interactive (int user_id, GameObject button, GameObject cdObj, UILabel cdLabel)
	{
		WWW getData = Friend_.Invite (CmdId.FriendInteractive, user_id);
		yield return getData;
		Friend_Invite_a_Parameters Friend_Invite_a = null;
		if (Reply (getData, CmdId.FriendInteractive + 1, ref Friend_Invite_a)) {
			button.SetActive (false);
			cdObj.SetActive (true);
			StartCoroutine (button.transform.parent.GetComponent<FriendsxinxiPage> ().Countdownm (3600, cdLabel, button));
		}
	}
}

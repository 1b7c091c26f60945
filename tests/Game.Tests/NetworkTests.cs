/*
 * Runs a local GameServer and drives the game's network code against it. NewServer binds a free
 * loopback port and hands its URL to the game through an environment variable. Login rebuilds, on
 * a fresh data directory, the objects the first scene holds and waits for the first sync, so every
 * value read afterwards comes from the server for that device. Run starts a game coroutine on
 * Register.intance and steps the engine until it ends and the save it causes is answered, so it
 * needs a Login first. The statics read in a test describe whichever device logged in last.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>The game's server stand-in on a free loopback port, and the game started afresh on a device.</summary>
static class Net
{
	/// <summary>
	/// Kept static so NewServer can stop the previous test's server before starting another.
	/// </summary>
	public static GameServer server;

	public static void NewServer()
	{
		server?.Stop();
		// Port 0 lets the system pick a free port; the probe is stopped so GameServer can bind it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = new GameServer(port);
		server.Start();
		// Set after Start, so a boot that reads it finds the server listening.
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port);
	}

	/// <summary>The objects the first scene holds for the network, on fresh saved data; runs until logged in.</summary>
	public static uint Login(string device)
	{
		// A fresh directory per login means no local save is read; the device id alone ties the
		// login to the server's record.
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device);
		EngineHost.Reset();
		GM.isFirst = true;
		EngineHost.Build(() =>
		{
			new GameObject("Load1").AddComponent<Load1>();
			new GameObject("GM").AddComponent<GM>();
			test tests = new GameObject("test").AddComponent<test>();
			// Three head sprite names; setting icon 2 later shows as head2, the third of them.
			tests.touxiangSpriteName = new[] { "head0", "head1", "head2" };
			tests.Tishiscreen = Screens.Confirm();
			tests.Loadingscreen = EngineHost.Prefab(() => new GameObject("UI Loading"));
			tests.playerShow = Screens.PlayerShow();
			// A maximum of 3, matching the 1/3 the stamina test expects.
			new GameObject("TimeManager").AddComponent<TimeManager>().tilishangxian = 3;
			new GameObject("Register").AddComponent<Register>().Userinfo_ = tests.Tishiscreen;
			new GameObject("ShowDialog").AddComponent<ShowDialogBoxButton_evdevan>();
		});
		// The user id is read only after the first sync has completed.
		Assert.True(EngineHost.RunUntil(() => Singleton<BackendInterface>.Instance.FirstSyncComplete));
		return Singleton<BackendInterface>.Instance.GetUserID();
	}

	/// <summary>Runs a coroutine of the game, as its button starts it, to its end; then the wallet's autosave is let through.</summary>
	public static void Run(IEnumerator routine)
	{
		bool over = false;
		// Started on Register.intance, which Login builds; Then yields the routine as a nested
		// coroutine and sets the flag once it has finished.
		Register.intance.StartCoroutine(Then(routine, () => over = true));
		Assert.True(EngineHost.RunUntil(() => over));
		// Two frames let the wallet's autosave begin, then its answer is awaited, so a following
		// Login reads it back.
		EngineHost.Frames(2);
		Assert.True(EngineHost.RunUntil(() => !Singleton<BackendInterface>.Instance.WaitingForSaveResult));
	}

	static IEnumerator Then(IEnumerator routine, Action done)
	{
		yield return routine;
		done();
	}

	/// <summary>The mail screen's list loads; then the welcome reward (300 crystals, 1000 coins, 10 arena scores) is taken.</summary>
	public static void LoadMail(bool takeReward)
	{
		// -1 marks the count as not yet loaded; the wait passes once the list's load stores 0 or
		// more.
		PlayerPrefs.SetInt("Jiangli_size", -1);
		EngineHost.Build(() => new GameObject("Level Select").AddComponent<LevelSelectUIController>());
		Assert.True(EngineHost.RunUntil(() => PlayerPrefs.GetInt("Jiangli_size") >= 0));
		if (takeReward) Run(Register.intance.vigossreadmail((ulong)LevelSelectUIController.jiangliid[0]));
	}

	public static uint Crystals { get { return InventoryManager.Instance.GetWalletZuan(); } }
}

public class NetworkTests
{
	[Fact]
	public void LoggingInGivesAUserIdThatTheDeviceKeeps()
	{
		Net.NewServer();
		uint a = Net.Login("device-a");
		// Ids are handed out from 10001 in order of first login, and a returning device gets its
		// old id.
		Assert.Equal(10001u, a);
		Assert.Equal("10001", test.intance.username);
		Assert.Equal(1, Register.intance.lianxuqiandao);
		Assert.Equal(10002u, Net.Login("device-b"));
		Assert.Equal(a, Net.Login("device-a"));
	}

	[Fact]
	public void ALevelStartIsRefusedWithoutStaminaOrWithoutAssistsLeft()
	{
		Net.NewServer();
		Net.Login("device-b");
		Net.Login("device-a");
		int entered = 0;
		// device-b logged in first, so it is 10001; of 31 attempts by device-a, 30 are admitted
		// and a fresh login then reads its stamina as 0.
		for (int i = 0; i < 31; i++) Net.Run(Jingjichang.dravanixEnterLevel(1, 0, () => entered++));
		Assert.Equal(30, entered);
		Net.Login("device-a");
		Assert.Equal(0, TimeManager.tilizhi_PVE);

		Net.Login("device-b");
		// Four attempts naming 10001 admit 3 more, 33 in all, and leave leftxiezhucishu at 0.
		for (int i = 0; i < 4; i++) Net.Run(Jingjichang.dravanixEnterLevel(1, 10001, () => entered++));
		Assert.Equal(33, entered);
		Assert.Equal(0, Register.intance.leftxiezhucishu);
	}

	[Fact]
	public void TheGameStateIsSavedLoadedForceSavedAndCleared()
	{
		Net.NewServer();
		Net.Login("device-a");
		InventoryManager.Instance.Addcoin(1, 30, "test");
		Singleton<BackendInterface>.Instance.SaveGameState(true, false);
		Assert.True(EngineHost.RunUntil(() => !Singleton<BackendInterface>.Instance.WaitingForSaveResult));
		Net.Login("device-a");
		Assert.Equal(30u, Net.Crystals);

		InventoryManager.Instance.Addcoin(1, 5, "test");
		Singleton<BackendInterface>.Instance.ForceSaveGameState();
		// A condition that stays false makes RunUntil just run the engine for 0.5, time for the
		// forced save to land; its result is ignored.
		EngineHost.RunUntil(() => false, 0.5);
		Net.Login("device-a");
		Assert.Equal(35u, Net.Crystals);

		// Clearing drops the local count to 0, and the server's too, as the next login shows.
		Singleton<BackendInterface>.Instance.ClearGameState();
		Assert.True(EngineHost.RunUntil(() => Net.Crystals == 0));
		Net.Login("device-a");
		Assert.Equal(0u, Net.Crystals);
	}

	[Fact]
	public void APlayerRenamesChangesIconAndIsLookedUpByAnother()
	{
		Net.NewServer();
		uint a = Net.Login("device-a");
		Register.intance.isxinshouyindao = true;
		Net.Run(Updateuserinfo.dravanixUpdateName("Knight"));
		Assert.False(Register.intance.isxinshouyindao);
		Register.intance.where = "xinshouyindao";
		Net.Run(Updateuserinfo.dravanixUpdateicon(2));

		Net.Login("device-b");
		Register.intance.isxinshouyindao = true;
		// After device-a took the name, the same rename from device-b leaves the flag set, while
		// device-a's cleared it.
		Net.Run(Updateuserinfo.dravanixUpdateName("Knight"));
		Assert.True(Register.intance.isxinshouyindao);
		// Looking a up by id gives the chosen name and head2 for icon 2.
		Net.Run(Updateuserinfo.dravanixUserInfo((int)a));
		Assert.Equal("Knight", test.intance.playername);
		Assert.Equal("head2", test.intance.iconplayer);
	}

	[Fact]
	public void PlayersBefriendAndSendEachOtherStamina()
	{
		Net.NewServer();
		uint a = Net.Login("device-a");
		uint b = Net.Login("device-b");
		// The recommendation, made for device-b, lists only a.
		Net.Run(Register.intance.DravanixFriend_recommand());
		Assert.Equal(new[] { (int)a }, Register.intance.strhaoyou_tuijian_userid);
		UILabel label = new GameObject().AddComponent<UILabel>();
		GameObject button = new GameObject();
		button.AddComponent<BoxCollider>();
		Net.Run(Register.intance.DravanixFriend_invite_add((int)a, label, new GameObject().AddComponent<UISprite>(), button));
		Assert.Equal("已申请", label.text);

		Net.Login("device-a");
		Net.Run(Friend_.vigossfriend_reqmail());
		Assert.Equal(new[] { (int)b }, Friend_.Friend_list_userid);
		// After the request mail is read, the request list is empty and the friends list holds b,
		// open to send.
		Net.Run(Friend_.vigossreadmail_friend(Friend_.Friend_Mail_id[0], 0));
		Assert.Empty(Friend_.Friend_list_userid);
		Net.Run(Friend_.DravanixFriends_list());
		Assert.Equal(new[] { (int)b }, Friend_.Friendlistuserid);
		Assert.Equal(new[] { "在线" }, Friend_.Friendlast_login_timeeeeeeee);
		Assert.True(Friend_.can_interactive[0]);
		GameObject row = new GameObject("row");
		button.transform.parent = row.AddComponent<FriendsxinxiPage>().transform;
		GameObject cd = new GameObject();
		cd.SetActive(false);
		// The button sits under a FriendsxinxiPage row; a send hides it and shows the cd object.
		Net.Run(Register.intance.Vigossfriend_interactive((int)b, button, cd, label));
		Assert.False(button.activeSelf);
		Assert.True(cd.activeSelf);
		GameObject again = new GameObject();
		again.transform.parent = row.transform;
		// A second send to b under the same row leaves the new button active.
		Net.Run(Register.intance.Vigossfriend_interactive((int)b, again, cd, label));
		Assert.True(again.activeSelf);

		Net.Login("device-b");
		Net.Run(Friend_.vigossfriend_interactivemail());
		Assert.Equal(new[] { (int)a }, Friend_.strtili_sender_id);
		int stamina = TimeManager.tilizhi_PVE;
		// Reading a's stamina mail raises b's stamina by one, sets jieshoutilicount to 1 and
		// empties the sender list.
		Net.Run(Friend_.vigossreadmail_tili(Friend_.strstrtili_mailid[0], 0));
		Assert.Equal(stamina + 1, TimeManager.tilizhi_PVE);
		Assert.Equal(1, Register.intance.jieshoutilicount);
		Assert.Empty(Friend_.strtili_sender_id);
	}

	[Fact]
	public void StaminaRecoversAPointAPeriodUpToItsMaximum()
	{
		Net.NewServer();
		Net.Login("device-a");
		long speed = int.Parse(GM.intance.commlvsetKey_pvp[1].strlength_recover_speed);
		ulong now = (ulong)Utils.TimeSinceEpoch();
		// The first info, updated speed + 30 ago, has one period done and 30 into the next, so the
		// timer shows (speed − 30)/60 minutes: with speed 600, 570/60 is 9 and the text starts
		// "09:". The second, 100 periods old, leaves tilizhi_PVE at tilishangxian_PVE.
		TimeManager.intance.SetStrlength(new com.elvodor.model.StrlengthInfo { last_update_strlength_time = now - (ulong)(speed + 30) },
			new com.elvodor.model.StrlengthInfo { last_update_strlength_time = now - (ulong)(speed * 100) });
		EngineHost.Frame();
		Assert.Equal(1, TimeManager.tilizhi);
		Assert.Equal("1/3", TimeManager.intance.tilizhishuStr);
		Assert.StartsWith(((speed - 30) / 60).ToString("00") + ":", TimeManager.intance.tilizhiStr);
		Assert.Equal(TimeManager.intance.tilishangxian_PVE, TimeManager.tilizhi_PVE);
		// With 3 of 3 the timer text turns to "    max".
		TimeManager.tilizhi = 3;
		EngineHost.Frame();
		Assert.Equal("    max", TimeManager.intance.tilizhiStr);
	}

	[Fact]
	public void MailIsListedReadForItsRewardOnceAndDeleted()
	{
		Net.NewServer();
		Net.Login("device-a");
		// LoadMail(false) only lists: one notice worth 300 crystals, two unread.
		Net.LoadMail(false);
		Assert.Equal(new[] { "欢迎" }, LevelSelectUIController.gonggaotitle);
		Assert.Equal(new[] { 300 }, LevelSelectUIController.jianglicrystals);
		Assert.Equal(2, LevelSelectUIController.numberunreadmail);
		int mail = LevelSelectUIController.jiangliid[0];
		Assert.False(Register.intance.islingqu[mail]);
		Net.Run(Register.intance.vigossreadmail((ulong)mail));
		Assert.True(Register.intance.islingqu[mail]);
		Assert.Equal(300u, Net.Crystals);
		Net.Run(Friend_.vigossdelmail_friend(LevelSelectUIController.gonggaoid[0], 0));

		// After a fresh login the deleted notice is gone, the taken flag is kept, and reading
		// again pays nothing.
		Net.Login("device-a");
		Net.LoadMail(false);
		Assert.Empty(LevelSelectUIController.gonggaotitle);
		Assert.True(Register.intance.islingqu[mail]);
		Assert.Equal(0, LevelSelectUIController.numberunreadmail);
		Assert.Equal(300u, Net.Crystals);
		Net.Run(Register.intance.vigossreadmail((ulong)mail));
		Assert.Equal(300u, Net.Crystals);
	}

	[Fact]
	public void TheRankingListsPlayersByArenaScoreAndARevivePaysCrystals()
	{
		Net.NewServer();
		uint a = Net.Login("device-a");
		uint b = Net.Login("device-b");
		// LoadMail(true) runs for device-b, the last login, so b takes the 10 arena scores and
		// ranks above a.
		Net.LoadMail(true);
		Net.Run(Jingjichang.dravanixRank());
		Assert.Equal(new[] { (int)b, (int)a }, Jingjichang.user_id);
		Assert.Equal(new[] { 10, 0 }, Jingjichang.level_score);
		Assert.Equal(new[] { "匿名", "匿名" }, Jingjichang.nick_name);
		Assert.Equal(1, PlayerPrefs.GetInt("self_rankrank_index"));
		Assert.True(Register.intance.isloadpaihangban);

		Register.intance.where = "dravanixRevive";
		// 300 crystals pay a 200 revive and clear where; with 100 left the second is refused,
		// where stays and the balance holds.
		Net.Run(Jingjichang.dravanixRevive(200));
		Assert.Equal(string.Empty, Register.intance.where);
		Assert.Equal(100u, Net.Crystals);
		Register.intance.where = "dravanixRevive";
		Net.Run(Jingjichang.dravanixRevive(200));
		Assert.Equal("dravanixRevive", Register.intance.where);
		Assert.Equal(100u, Net.Crystals);
	}

	[Fact]
	public void TheDailySignInPaysTheDaysRewardOnceADay()
	{
		Net.NewServer();
		Net.Login("device-a");
		GameObject day = null;
		EngineHost.Build(() =>
		{
			new GameObject("rewarddailyButton").AddComponent<UIbutton_sc>();
			UIrewarddailymanager screen = new GameObject("UI Daily Reward").AddComponent<UIrewarddailymanager>();
			screen.rewardtext = new GameObject().AddComponent<UILabel>();
			screen.coins = new GameObject().AddComponent<UISprite>();
			screen.rewardxianshi = new GameObject();
			day = new GameObject("rewarddaily1");
			new GameObject("Icon1").transform.parent = day.transform;
			new GameObject("BG").AddComponent<UISkewedSprite>().transform.parent = day.transform;
			day.transform.FindChild("Icon1").gameObject.SetActive(false);
		});
		// Entry 1 of dailysignKey gives the sprite shown and the coins paid; signing again the
		// same day pays nothing.
		GM.Tourtcurrent reward = GM.intance.dailysignKey[1];
		uint coins = InventoryManager.Instance.GetWallet();
		Net.Run(Register.intance.vigossdaily_sign(1, day));
		Assert.True(day.transform.FindChild("Icon1").gameObject.activeSelf);
		Assert.Equal(reward.Current, UIrewarddailymanager.intance.coins.spriteName);
		Assert.Equal(coins + (uint)reward.Price, InventoryManager.Instance.GetWallet());
		Net.Run(Register.intance.vigossdaily_sign(1, day));
		Assert.Equal(coins + (uint)reward.Price, InventoryManager.Instance.GetWallet());
	}

	[Fact]
	public void GoodsAreBoughtWithCrystalsWhileTheyLast()
	{
		Net.NewServer();
		Net.Login("device-a");
		Net.LoadMail(true);
		// The welcome mail's 300 crystals fall to 12, so the goods cost 288; the second buy finds
		// 12 and fails, leaving buysuccessful false.
		Net.Run(Register.intance.vigossbuy_Goods(12, 1, "0"));
		Assert.True(test.intance.buysuccessful);
		Assert.Equal(12u, Net.Crystals);
		test.intance.buysuccessful = false;
		Net.Run(Register.intance.vigossbuy_Goods(12, 1, "0"));
		Assert.False(test.intance.buysuccessful);
		Assert.Equal(12u, Net.Crystals);
	}
}

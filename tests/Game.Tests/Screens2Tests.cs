/*
 * Drives the game through its UI by tapping scene paths, settling the engine after each tap and
 * checking the text dump of the active screen, with several devices sharing one new server per
 * test. Start gives a device an empty temp data directory and its own device id, resets the engine
 * and boots to the main menu, so every switch of device is a new Start. Invite logs another device
 * in and sends a friend request with no screens at all. Tap returns the screen with carriage
 * returns stripped so the expected strings can use plain newlines, and InSummerTime reruns a check
 * under a daylight-time zone.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Friends, mail, the tournament, the daily rewards and the week card, tapped through the start against the server stand-in.</summary>
public class Screens2Tests
{
	/// <summary>
	/// Root under which every popup screen is spawned; Friends and Row extend it down to the rows
	/// of the friends list.
	/// </summary>
	const string UI = "UI Root Default (2D)(Clone)/";
	const string Friends = UI + "UI Friends Screen(Clone)/";
	/// <summary>
	/// All rows share this name, so a path through Row reaches whichever row the lookup finds
	/// first.
	/// </summary>
	const string Row = Friends + "Rows/UI Friends Screen friendsxinxi(Clone)/";

	/// <summary>The game started on a device with fresh saved data, settled on the main menu.</summary>
	static void Start(string device)
	{
		// A new empty data directory per Start means no saved data carries over; the device id
		// then decides which server player the boot logs in as.
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device);
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
	}

	static string Tap(string path)
	{
		// The path is the failure message, so a miss names the control that nothing active took.
		Assert.True(GameStart.Tap(path), path);
		Assert.True(GameStart.Settle());
		return GameStart.Screen().Replace("\r", "");
	}

	/// <summary>Another player, started without the screens, asks player a to be a friend.</summary>
	static void Invite(string device, int a)
	{
		// Only the network identity changes; the game on screen stays that of the last started
		// device.
		Net.Login(device);
		GameObject button = new GameObject();
		button.AddComponent<BoxCollider>();
		// The throwaway label, sprite and collider-backed button fill the parameters the invite
		// call takes from the friend screen.
		Net.Run(Register.intance.DravanixFriend_invite_add(a, new GameObject().AddComponent<UILabel>(), new GameObject().AddComponent<UISprite>(), button));
	}

	/// <summary>
	/// Reads the wallet of whichever device was started last.
	/// </summary>
	static uint Coins { get { return InventoryManager.Instance.GetWallet(); } }

	/// <summary>The device's clock in a zone now in its summer time, which it did not keep in 1970, then back.</summary>
	static void InSummerTime(Action action)
	{
		// Sydney's daylight time spans the southern summer and Berlin's the northern one, so the
		// zone chosen is in daylight time now.
		string zone = TimeZoneInfo.FindSystemTimeZoneById("Australia/Sydney").IsDaylightSavingTime(DateTime.UtcNow) ? "Australia/Sydney" : "Europe/Berlin";
		Environment.SetEnvironmentVariable("TZ", zone);
		// Without clearing the cache the local zone would keep the old TZ value.
		TimeZoneInfo.ClearCachedData();
		// The finally block unsets TZ even when the check fails, since later tests run in the same
		// process.
		try { action(); }
		finally { Environment.SetEnvironmentVariable("TZ", null); TimeZoneInfo.ClearCachedData(); }
	}

	[Fact]
	public void FriendsArePagedSearchedInvitedAcceptedSendStaminaAndHelpInALevel()
	{
		// Player ids are handed out in order of first login on the new server: a is 10001, b 10002
		// and later c0 10003.
		Net.NewServer();
		Start("device-a");
		Start("device-b");
		Assert.Contains("None: 暂无", Tap("Friends Button"));
		Assert.Contains("Name: 10001\n        Login: \n        Avatar [head0]\n        mButton [buttonGreen]\n          Label: 申请", Tap("Addfriends"));
		Assert.Contains("mButton [buttonBlueGrey]\n          Label: 已申请", Tap(Row + "mButton"));
		Assert.True(GameStart.Type(Friends + "Add Friend/Player ID", "10001"));
		Assert.Contains("UI Friends Screen friendsxinxiforsearch\n        Name: 10001", Tap("frsearch"));
		// Seven more devices invite a, who then has eight pending requests: b's plus these seven.
		for (int i = 0; i < 7; i++) Invite("device-c" + i, 10001);

		Start("device-a");
		string screen = Tap("Friends Button");
		// Six rows per page, so eight requests give two pages: six on the first, two on the next.
		Assert.Contains("Page: 1/2", screen);
		Assert.Equal(6, screen.Split("friendsxinxi(Clone)").Length - 1);
		Assert.Contains("Name: 10002", screen);
		Assert.Equal(2, Tap("nextpageButton").Split("friendsxinxi(Clone)").Length - 1);
		// Removing a row on page 2 leaves seven requests, one of them on page 2, and b's request
		// still sits on page 1.
		screen = Tap(Row + "Request/accepunButton");
		Assert.Contains("Page: 2/2", screen);
		Assert.Equal(1, screen.Split("friendsxinxi(Clone)").Length - 1);
		Assert.DoesNotContain("Name: 10002", screen);
		Assert.Contains("Name: 10002", Tap("uppageButton"));
		Tap("nextpageButton");
		// Removing the last row of page 2 leaves six, which fit on one page.
		screen = Tap(Row + "Request/accepunButton");
		Assert.Contains("Page: 1/1", screen);
		Assert.Equal(6, screen.Split("friendsxinxi(Clone)").Length - 1);
		// The first row is now b's request; accepting it takes it out of the list and b appears
		// among the friends as online.
		Assert.Contains("Page: 1/1", Tap(Row + "Request/accepButton"));
		Assert.DoesNotContain("Name: 10002", GameStart.Screen());
		Assert.Contains("Name: 10002\n        Login: 在线", Tap("Friendslist").Replace("\r", ""));
		Assert.Contains("Name: 10002\n    ID: 玩家ID：10002", Tap(Row + "PLAYERSHOW"));
		// After the tap the row's button is gone and a countdown shows instead.
		screen = Tap(Row + "mButton");
		Assert.DoesNotContain("mButton", screen);
		Assert.Contains("Countdown: 59：5", screen);
		// The countdown is read again under a daylight-time zone; an hour's offset in its time
		// arithmetic would change the 59.
		InSummerTime(() => Assert.Contains("Countdown: 59：5", Tap("Friendslist")));

		Start("device-b");
		Tap("Friends Button");
		screen = Tap("Tilimail");
		Assert.Contains("Name: 10001\n        Login: 剩余时间：2", screen);
		Assert.Contains("Count: 今日接收体力：0/30", screen);
		// Accepting the gift must raise the level stamina by exactly one and the daily count to
		// 1/30.
		int stamina = TimeManager.tilizhi_PVE;
		Assert.Contains("Count: 今日接收体力：1/30", Tap(Row + "mButton"));
		Assert.Equal(stamina + 1, TimeManager.tilizhi_PVE);

		Start("device-b");
		Tap("Play Button");
		Assert.Contains("Stamina: " + (stamina + 1) + "/30", Tap("Next Level"));
		screen = Tap("xiezhuButton");
		Assert.Contains("Assists Left: 今日可协助次数 3", screen);
		Assert.Contains("Ach00 [buttonBrown]\n        Name: 10001", screen);
		Assert.Contains("Ach00 [buttonYellow_on]", Tap("Ach00"));
		// Selecting the first helper sets the selection index to 2.
		Assert.Equal(1 + 1, Player_assist.YN_fhnow);
		Tap("Ach01");
		// Tapping the second row moves the selected helper to c0, id 10003.
		Assert.Equal(10003, Player_assist.useridnow);
		Assert.Contains("UI Tili(Clone)\n    Title: 补充体力", Tap("AcceptButton_HF"));
		screen = Tap(UI + "UI Tili(Clone)/CancelButton");
		Assert.Contains("Player Show(Clone)\n    Head [helm_feathered]", screen);
		Assert.Contains("Revives [UI_MainLayer_FriendsHelp]\n        Label: X1", screen);
		// Entering the level with a helper uses one of the three daily assists, and the level
		// costs back the one stamina from the gift.
		Assert.Equal(2, Register.intance.leftxiezhucishu);
		Assert.Equal(stamina, TimeManager.tilizhi_PVE);

		// Moving the knight to x 51 brings up the screen titled with the helper's id; RunUntil
		// polls until it appears or its limit of 3 runs out.
		Play.Knight.transform.position = new Vector3(51, 0.5f, 0);
		Assert.True(EngineHost.RunUntil(() => Play.Find(UI + "UI ShenQingFHScreen (Clone)/Title")?.GetComponent<UILabel>().text == "10003", 3));
		screen = Tap(UI + "UI ShenQingFHScreen (Clone)/querenshengqing");
		Assert.Contains("UI Results(Clone)", screen);
		Assert.Contains("Description: 好友申请已发送", screen);

		// Two more runs use the last two assists; the third stops at the helper list, so the next
		// Ach00 tap meets an empty count.
		for (int i = 0; i < 3; i++)
		{
			Start("device-b");
			Tap("Play Button");
			Tap("Next Level");
			Tap("xiezhuButton");
			if (i == 2) break;
			Tap("Ach00");
			Tap("AcceptButton_HF");
			Tap(UI + "UI Tili(Clone)/CancelButton");
		}
		Assert.Contains("UI Tutorial CiShuBuZu(Clone)", Tap("Ach00"));
		// The out-of-count tutorial popup closes on its own within the limit.
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("UI Tutorial CiShuBuZu(Clone)") == null, 3));
	}

	[Fact]
	public void NoticesAndRewardMailsAreListedAndReadForTheRewardOnceAndARequestMailIsDeleted()
	{
		Net.NewServer();
		Start("device-a");
		// b sends a friend request before a restarts, so a has a request waiting.
		Invite("device-b", 10001);
		Start("device-a");
		// The notice age must read as a plain count of seconds under a daylight-time zone too.
		InSummerTime(() => Assert.Matches("DragDropItem \\[\\]\n        Title: 欢迎\n        Age: \\d+秒前", Tap("Mail Button")));
		string screen = Tap("DragDropItem");
		Assert.Contains("UI Confirmation_sc(Clone)\n    Title: 公告\n    Description: 欢迎来到游戏！\n    AcceptButton", screen);
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Assert.Contains("State: 未领取", Tap("Jiangli"));
		screen = Tap("DragDropItem");
		// The reward mail lists 1000 coins, 10 arena scores and 300 crystals; claiming it must add
		// exactly the coins and crystals to the empty wallet.
		Assert.Contains("Coins: 1000\n      Arena Scores: 10\n      Crystals: 300", screen);
		screen = Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu");
		Assert.Contains("State: 已领取", screen);
		Assert.Equal(1000u, Coins);
		Assert.Equal(300u, InventoryManager.Instance.GetWalletZuan());
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Tap(UI + "UI Gonggao Screen(Clone)/Close Button");

		Assert.Contains("Name: 10002", Tap("Friends Button"));
		// Removing b's request leaves the list empty; the restart then checks the removal and the
		// claimed reward held on the server.
		Assert.Contains("None: 暂无", Tap(Row + "Request/accepunButton"));
		Start("device-a");
		Assert.Contains("None: 暂无", Tap("Friends Button"));
		Assert.Contains("State: 已领取", Tap("Mail Button") + Tap("Jiangli"));
	}

	[Fact]
	public void TheTournamentShowsTheRankingTheRulesAndTheLastRunAndSellsStamina()
	{
		Net.NewServer();
		Start("device-b");
		Start("device-a");
		TournamentManager.indexadd = 0;
		// b started first, so here b is 10001 and a, the current player, is 10002.
		Guide.WalkTo(7);
		string screen = Tap("Tournament Button");
		Assert.Equal("Tournament", Application.loadedLevelName);
		Assert.Contains("Light2 [ui_anniu02]\n      Stamina Time:     max\n      Stamina: 3/3", screen);
		Assert.Contains("Record\n        Stages: 0\n        Score: 0", screen);

		screen = Tap("Button - Info_paihang");
		Assert.Contains("Ach00 [UI_PlayerInfo_Frame]\n        Rank: \n        Name: 10001\n        Stages: 0  关\n        Score: 0\n        Frame [UI_Heroes_Frame_01]", screen);
		Assert.Contains("Ach01 [UI_PlayerInfo_Frame]\n        Rank: \n        Name: 10002", screen);
		// The player's own entry shows rank 2 while the list rows leave their rank label empty.
		Assert.Contains("Rank: 2\n    Name: 10002\n    Stages: 0关", screen);
		const string Ranking = UI + "UI Tournament Screen paihangbang(Clone)/";
		screen = Tap(Ranking + "AcceptButton");
		Assert.Contains("Ach01 [UI_PlayerInfo_Frame]\n        Rank: \n        Name: 10002", screen);
		Assert.Contains("Name: 10001\n    ID: 玩家ID：10001\n    Rank: 当前排名：1", Tap(Ranking + "Panel/Ach00/PLAYERSHOW"));
		Assert.Contains("Name: 10002\n    ID: 玩家ID：10002\n    Rank: 当前排名：2", Tap(Ranking + "PLAYERSHOWOWN"));
		Tap(UI + "UI Tournament Screen paihangbang(Clone)/Close Button");
		screen = Tap("Rules Button");
		Assert.Contains("Rank: 当前排名：第2名\n    Best Rank: 历史未上榜", screen);
		Assert.Contains("My Reward0: 26\n    My Reward1: 13000\n    My Reward2: 1300", screen);
		Assert.Contains("hguizetext10\n      Rank: 第10名\n      Crystals: 10\n      Coins: 5000\n      Arena Scores: 500", screen);
		Tap(UI + "UI Tournament Rules(Clone)/Close Button");
		// Claiming the first-entry task reward and buying level stamina leaves enough coins for
		// one 2000 refill of tournament stamina but not two.
		Tap("Back Button");
		Tap("Tasks Button");
		Tap(UI + "UI Task Screen(Clone)/Rows/Record2/DragDropItem1");
		Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu");
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Tap(UI + "UI Task Screen(Clone)/Close Button");
		Tap("Play Button");
		Tap("Next Level");
		Tap("xiezhuButton");
		Tap("Ach00");
		Tap("AcceptButton_HF");
		Assert.Contains("Stamina: 30/30", Tap(UI + "UI Tili(Clone)/AcceptButtonTili_PVE"));
		Start("device-a");
		Tap("Tournament Button");

		// The stamina is zeroed directly and the screen settled so Fresh offers the paid refill.
		TimeManager.tilizhi = 0;
		Assert.True(GameStart.Settle());
		screen = Tap("Fresh");
		Assert.Contains("Title: 补充挑战次数\n    Description: 花费2000", screen);
		uint coins = Coins;
		Assert.Contains("Stamina: 3/3", Tap("AcceptButtonTili"));
		Assert.Equal(coins - 2000, Coins);
		TimeManager.tilizhi = 0;
		Assert.True(GameStart.Settle());
		Tap("Fresh");
		screen = Tap("AcceptButtonTili");
		Assert.Contains("Stamina: 0/3", screen);
		// Without 2000 coins the refill fails, the stamina stays 0/3 and the coin shop opens.
		Assert.Contains("UI Coin Shoppe(Clone)", screen);

		// Four stages are set before quitting; the tournament screen's record then reads 4 stages
		// and 200 points.
		TournamentManager.indexadd = 4;
		Singleton<TournamentManager>.Instance.QuitTournament();
		Assert.True(GameStart.Settle());
		Assert.Contains("Record\n        Stages: 4\n        Score: 200", GameStart.Screen().Replace("\r", ""));
	}

	[Fact]
	public void TheDailySignInTheAchievementsAndTheDailyTasksPayTheirRewardsOnce()
	{
		Net.NewServer();
		Start("device-a");
		string screen = Tap("Daily Button");
		Assert.Contains("rewarddaily1\n      coinnumber: 1000\n      BG [buttonGreen]", screen);
		// The sign-in text shows only briefly and a Settle could pass it, so the tap is not
		// settled and RunUntil waits for the text.
		Assert.True(GameStart.Tap("rewarddailyButton"));
		Assert.True(EngineHost.RunUntil(() => GameStart.Screen().Contains("Text: 今日签到奖励：1000金币")), "shown for a second");
		Assert.Contains("rewarddaily1\n      coinnumber: 1000\n      Icon1\n      BG [buttonSliced]", GameStart.Screen());
		Assert.Equal(1000u, Coins);
		Tap(UI + "UI Daily Reward(Clone)/Close Button");

		screen = Tap("Tasks Button");
		Assert.Contains("Description: 第一次进入游戏\n          State: 领取", screen);
		Assert.Contains("Description: 拥有5件装备\n          State: 未完成", screen);
		// The five-items achievement is not complete, so its reward button takes no tap.
		Assert.False(GameStart.Tap(UI + "UI Task Screen(Clone)/Rows/Record3/DragDropItem1"));
		Assert.DoesNotContain("今日登录游戏", screen);
		Assert.Contains("Description: 恭喜您获得如下奖励！！！\n    Rewards\n      Coins: 2000", Tap(UI + "UI Task Screen(Clone)/Rows/Record1/DragDropItem1"));
		Assert.Contains("Description: 第一次进入游戏\n          State: 已领取", Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu"));
		Assert.Equal(3000u, Coins);
		// A second claim only shows an already-claimed message and leaves the wallet at 3000; that
		// message popup must close before the reward popup.
		Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu");
		Assert.Contains("Description: 已经领取过了", GameStart.Screen());
		Assert.Equal(3000u, Coins);
		Tap(UI + "UI Confirmation_sc_test(Clone)/AcceptButton");
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");

		Assert.Contains("Description: 今日登录游戏\n          State: 领取", Tap("Dailyjiangli"));
		Tap(UI + "UI Task Screen(Clone)/Rows/Record101/DragDropItem1");
		Assert.Contains("Description: 今日登录游戏\n          State: 已领取", Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu"));
		Assert.Equal(4000u, Coins);

		// Moving the server one day on makes the daily login task claimable again, for 1000 more
		// coins.
		Net.server.daysLater = 1;
		Start("device-a");
		Tap("Tasks Button");
		Tap("Dailyjiangli");
		Tap(UI + "UI Task Screen(Clone)/Rows/Record101/DragDropItem1");
		Assert.Contains("Description: 今日登录游戏\n          State: 已领取", Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu"));
		Assert.Equal(5000u, Coins);
	}

	[Fact]
	public void TheWeekCardPaysItsDailyRewardOnlyAfterAPurchaseTheSdkReports()
	{
		Net.NewServer();
		Start("device-a");
		Tap("Week Card Button");
		// Tapping Buy alone grants nothing: no days and no coins until the purchase is reported.
		Assert.Contains("Days: \n", Tap(UI + "UI Week Card(Clone)/Buy"));
		Assert.Equal(0u, Coins);

		// Reports a purchase the way the payment callback would.
		AndroidAPP.intance.BuyThingCallBack("1,1");
		Assert.True(GameStart.Settle());
		string screen = GameStart.Screen().Replace("\r", "");
		Assert.Contains("Description: 周卡购买成功！", screen);
		// A fresh week card has 7 days; claiming the day's reward leaves 6, pays 100000 coins and
		// sets isbuy_zhouka to 2.
		Assert.Contains("Get [button3]\n      Text [Getrevord]\n    Days: 剩余天数：7天", screen);
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		screen = Tap(UI + "UI Week Card(Clone)/Get");
		Assert.Contains("Description: 周卡奖励领取成功！", screen);
		Assert.Contains("Get [button4]\n      Text [Getedrevord]\n    Days: 剩余天数：6天", screen);
		Assert.Equal(100000u, Coins);
		Assert.Equal(2u, InventoryManager.Instance.GetotherData("isbuy_zhouka"));
		// Once claimed, Get takes no more taps that day and closing leaves the wallet unchanged.
		Assert.False(GameStart.Tap(UI + "UI Week Card(Clone)/Get"));
		Assert.DoesNotContain("UI Week Card(Clone)", Tap(UI + "UI Week Card(Clone)/Close"));
		Assert.Equal(100000u, Coins);
	}
}

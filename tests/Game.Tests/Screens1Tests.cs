/*
 * Drives whole screens through GameStart. Start boots a new player at the main menu and collects
 * the game's log. Tap clicks a named object path, waits for the game to settle, asserts that no
 * logged line mentions an exception and returns a text dump of the screen. The tests check that
 * dump, InventoryManager.Instance and static game fields. Passing a device name to Start keeps the
 * current server, so a second player can see data written by the first one in the same test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The screens reached from the main menu, tapped through the start against the server stand-in.</summary>
public class Screens1Tests
{
	/// <summary>
	/// Prefix for the path of any dialog spawned under the cloned UI root.
	/// </summary>
	const string UI = "UI Root Default (2D)(Clone)/";
	/// <summary>
	/// Grows across the whole test, including across a second Start, so every exception check in
	/// Tap covers all output so far.
	/// </summary>
	readonly List<string> log = new List<string>();

	/// <summary>A new player at the main menu (another player on the same server when a device is named); the game's log is kept to check that nothing threw.</summary>
	void Start(string device = null)
	{
		// Only a new player without a device name gets a fresh server; a named device joins the
		// existing one.
		if (device == null) Net.NewServer();
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device ?? "device-screens");
		EngineHost.Reset();
		// Plain assignment replaces any earlier handlers, so a second Start in one test does not
		// register log.Add twice.
		Debug.Output = Console.Error.WriteLine;
		Debug.Output += log.Add;
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
	}

	string Tap(string path)
	{
		// The path is the failure message, which shows which tap could not find its target.
		Assert.True(GameStart.Tap(path), path);
		Assert.True(GameStart.Settle());
		Assert.DoesNotContain(log, line => line.Contains("Exception"));
		return GameStart.Screen();
	}

	static InventoryManager Inventory { get { return InventoryManager.Instance; } }

	[Fact]
	public void TheProfileRenamesRefusesABlockedNameChangesTheIconAndFrameShowsTheKnightAndStaysThePlayersOwnAfterTheRanking()
	{
		Start();
		string screen = Tap("Profile Button");
		Assert.Contains("Name: 10001", screen);
		Assert.Contains("Weapon [weapon_sword]", screen);
		Tap(UI + "UI PlayerInfo(Clone)/buttontest");
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", ""));
		// An empty name is refused, and its message dialog must be accepted before the next
		// attempt.
		Assert.Contains("Description: 名字不能为空", Tap(UI + "UI Rename(Clone)/backbuttontest"));
		Tap(UI + "UI Confirmation_sc_test(Clone)/AcceptButton");
		Tap(UI + "UI PlayerInfo(Clone)/buttontest");
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", "我是管理员"));
		// A name containing a word from the blocked list is refused, with that word quoted in the
		// message.
		Assert.Contains("Description: 名字中含有屏蔽字：管理员", Tap(UI + "UI Rename(Clone)/backbuttontest"));
		Tap(UI + "UI Confirmation_sc_test(Clone)/AcceptButton");
		// No new tap on buttontest is needed, because accepting the message returns to the
		// still-open rename dialog.
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", "Knight"));
		screen = Tap(UI + "UI Rename(Clone)/backbuttontest");
		Assert.Contains("Description: 昵称修改成功！", screen);
		Assert.Contains("Name: Knight", screen);
		Tap(UI + "UI PlayerInfo(Clone)/Icon Button");
		screen = Tap(UI + "UI Icons(Clone)/Icon5/changetoubutton");
		Assert.Contains("Icon [head2]", screen);
		Assert.DoesNotContain("UI Icons(Clone)", screen);
		Tap(UI + "UI PlayerInfo(Clone)/Frame Button");
		screen = Tap(UI + "UI Confirmation_sc(Clone)/Frame3/changetoubutton");
		Assert.Contains("Frame [UI_PlayerInfo_Frame2]", screen);
		Assert.DoesNotContain("UI Confirmation_sc(Clone)", screen);

		Assert.DoesNotContain("Player Show", Tap("Back Arrow"));
		Tap("Profile Button");
		// The saved name and icon are read from the static profile holder after reopening, not
		// from the screen.
		Assert.Equal("Knight", test.intance.playername);
		Assert.Equal("head2", test.intance.iconplayer);

		Tap("Back Arrow");
		Guide.WalkTo(7);
		Tap("Tournament Button");
		Tap("Button - Info_paihang");
		Tap(UI + "UI Tournament Screen paihangbang(Clone)/Close Button");
		Tap("Back Button");
		screen = Tap("Profile Button");
		// After the ranking screen the profile still shows the player's own name and ID rather
		// than an entry from the ranking.
		Assert.Contains("Name: Knight\n    ID: 玩家ID：10001", screen);
		Assert.Contains("buttontest\n      BG Inside [buttonBrown]", screen);
	}

	[Fact]
	public void TheLevelSelectTakesStaminaForALevelAndAsksForItBehindTheReadyScreen()
	{
		Start();
		bool asked = false;
		// The callback records the moment the scene is actually loaded.
		EngineHost.RegisterScene("EasyBounce", () => asked = true);
		Tap("Play Button");
		string screen = Tap("Next Level");
		Assert.Contains("Title: EasyBounce", screen);
		Assert.Contains("Stamina: 30/30", screen);
		// Zero stamina makes the start button open the refill dialog instead of the level.
		TimeManager.tilizhi_PVE = 0;
		screen = Tap(UI + "UI Start Level(Clone)/levelstartaccept");
		Assert.Contains("Title: 补充体力", screen);
		Assert.Contains("Description: 花费2000", screen);
		Tap(UI + "UI Tili(Clone)/CancelButton");

		TimeManager.tilizhi_PVE = 30;
		Assert.True(GameStart.Tap(UI + "UI Start Level(Clone)/levelstartaccept"));
		// RunUntil stops as soon as the ready screen appears, before settling, so it is possible
		// to see that one stamina (30 to 29) is spent first and the scene loads later.
		Assert.True(EngineHost.RunUntil(() => GameStart.Screen().Contains("UI Level Ready(Clone)")));
		Assert.Equal(29, TimeManager.tilizhi_PVE);
		Assert.False(asked);
		Assert.True(GameStart.Settle());
		Assert.True(asked);
		Assert.Equal("EasyBounce", Application.loadedLevelName);
	}

	[Fact]
	public void TheStoreSellsForCoinsAndCrystalsEquipsStrengthensToTheLastLevelOffersASuitAndSendsTheEquipment()
	{
		Start();
		// The store stays locked until the guide has passed the tutorial level.
		Assert.Contains("UI Tutorial WeiJieSuo(Clone)\n    Description: 通过新手关卡后开放", Tap("Store Button"));
		Tap(UI + "UI Tutorial WeiJieSuo(Clone)/AcceptButton");
		Guide.WalkTo(3);
		// Wallet checks below are made relative to this value, which is taken after walking the
		// guide.
		uint walked = Inventory.GetWallet();
		Inventory.Addcoin(3, 5000, "test");
		Tap("Store Button");
		Tap("05");
		// 5000 coins is less than the 8000 price, so buying offers to get more coins.
		string screen = Tap("BUY");
		Assert.Contains("Title: 捕蝶网", screen);
		Assert.Contains("Cost: 8000", screen);
		Assert.Contains("Description: 金币不足，去买些金币吗？", screen);
		Tap(UI + "UI Get More Coins(Clone)/CancelButton");

		Inventory.Addcoin(3, 8000, "test");
		Assert.True(GameStart.Settle());
		screen = Tap("BUY");
		// The wallet went from walked + 5000 + 8000, minus the 8000 price, to walked + 5000.
		Assert.Equal(walked + 5000, Inventory.GetWallet());
		Assert.True(Inventory.GetEquipped("weapon_butterflyNet"));
		Assert.Contains("Equipped", screen);
		Assert.DoesNotContain("BUY", screen);
		// Equipping the sword takes the net off, and equipping again puts it back.
		Assert.DoesNotContain("Equipped", Tap("EQUIP"));
		Assert.True(Inventory.GetEquipped("weapon_sword"));
		Assert.Contains("Equipped", Tap("EQUIP"));

		const string Strengthen = UI + "UI Strengthen(Clone)/";
		Tap("02");
		screen = Tap("QiangHua");
		Assert.Contains("Level: 长剑 Lv1", screen);
		Assert.Contains("Cost: 5000金币", screen);
		screen = Tap(Strengthen + "Quanghuabutton");
		Assert.Contains("Level: 长剑 Lv2", screen);
		Assert.Contains("Cost: 20钻石", screen);
		// Strengthening to Lv2 cost 5000 coins, which brings the wallet back to walked.
		Assert.Equal(walked, Inventory.GetWallet());
		Tap(Strengthen + "Cancel Button");
		Tap("QiangHua");
		// With no crystals, the Lv2 strengthening that costs 20 crystals opens the coin shop
		// instead.
		Assert.Contains("UI Coin Shoppe(Clone)", Tap(Strengthen + "Quanghuabutton"));
		Tap(UI + "UI Coin Shoppe(Clone)/Close");
		Tap(Strengthen + "Cancel Button");
		Tap("06");
		Assert.Contains("Description: 钻石不足，去买些钻石吗？", Tap("BUY"));
		Tap(UI + "UI Get More Crystals(Clone)/CancelButton");

		Assert.Contains("UI Taozhuang(Clone)\n    Buy", Tap("TaozhuangButton"));
		Tap(UI + "UI Taozhuang(Clone)/Buy");
		Assert.True(test.intance.HaveBoughttthis(12));
		Tap(UI + "UI Taozhuang(Clone)/Close");
		foreach (string item in new[] { "00", "01", "03" }) screen = Tap(item) + Tap("BUY");
		// The dump is the concatenation of every tap's screen, so the achievement dialog can show
		// up after any of the three purchases.
		Assert.Contains("UI Achievement(Clone)\n    Title: 拥有5件装备", screen);

		Tap("Back Arrow1");
		Assert.Equal("Title", Application.loadedLevelName);
		Tap("Mail Button");
		Tap("Jiangli");
		Tap("DragDropItem");
		// The mail reward supplies the crystals that the later Lv3 strengthening and the item 06
		// purchase need.
		Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu");
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Tap(UI + "UI Gonggao Screen(Clone)/Close Button");
		Tap("Store Button");
		Tap("02");
		Tap("QiangHua");
		Assert.Contains("Level: 长剑 Lv3", Tap(Strengthen + "Quanghuabutton"));
		Tap(Strengthen + "Cancel Button");
		// At Lv3 the cost is blank and the strengthen button can no longer be tapped, which marks
		// the last level.
		Assert.Contains("Cost: \n", Tap("QiangHua"));
		Assert.False(GameStart.Tap(Strengthen + "Quanghuabutton"));
		Tap(Strengthen + "Cancel Button");
		Tap("06");
		Assert.Contains("Equipped", Tap("BUY"));
		Assert.Equal(250u, Inventory.GetWalletZuan());

		Tap("Back Arrow1");
		uint coins = Inventory.GetWallet();
		Tap("Tasks Button");
		Tap(UI + "UI Task Screen(Clone)/Rows/Record3/DragDropItem1");
		Assert.Contains("Description: 拥有5件装备\n          State: 已领取", Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu"));
		// Claiming the five-items task adds 10000 coins.
		Assert.Equal(coins + 10000, Inventory.GetWallet());
		Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Tap(UI + "UI Task Screen(Clone)/Close Button");
		screen = Tap("Profile Button");
		Assert.Contains("Weapon [weapon_butterflyNet]\n      Shield [shield_pacifism]", screen);
		// Joins the same server as a second device, so the first player's saved equipment can be
		// found by ID.
		Start("device-other");
		Tap("Friends Button");
		Tap("Addfriends");
		Assert.True(GameStart.Type(UI + "UI Friends Screen(Clone)/Add Friend/Player ID", "10001"));
		Tap("frsearch");
		screen = Tap(UI + "UI Friends Screen(Clone)/Search Result/UI Friends Screen friendsxinxiforsearch/PLAYERSHOW");
		Assert.Contains("Shield [shield_pacifism]", screen);
		Assert.Contains("Name: 10001\n    ID: 玩家ID：10001", screen);
		Assert.Contains("Description: 好友申请已发送", Tap(UI + "UI PlayerInfo(Clone)/buttonsq"));
		screen = Tap(UI + "UI PlayerInfo(Clone)/Close");
		Assert.DoesNotContain("Player Show", screen);
		Assert.DoesNotContain("UI PlayerInfo", screen);
	}

	[Fact]
	public void TheShopTheWeekCardAndThePacksCreditNothingWhileBillingRefuses()
	{
		Start();
		string screen = Tap("Shop Button");
		Assert.Contains("Price: 6元", screen);
		Assert.Contains("Amount: 10万", screen);
		Tap(UI + "UI Coin Shoppe(Clone)/Coins/Sku1");
		Tap(UI + "UI Coin Shoppe(Clone)/Zuanshi/Sku5");
		Assert.Contains("UI Free Offers(Clone)\n    FacebookLike", Tap(UI + "UI Coin Shoppe(Clone)/Free Offers"));
		Tap(UI + "UI Free Offers(Clone)/FacebookLike");
		Tap(UI + "UI Free Offers(Clone)/Offer Wall");
		Assert.Contains("No offer wall on this platform", log);
		Tap(UI + "UI Free Offers(Clone)/Close");
		Tap(UI + "UI Coin Shoppe(Clone)/Close");
		Tap("Week Card Button");
		screen = Tap(UI + "UI Week Card(Clone)/Buy");
		Assert.Contains("UI Week Card(Clone)\n    Buy\n    Days: \n", screen);
		// Two store SKU taps each reach the device purchase call, and the week-card buy reaches
		// the main one. Without a device SDK nothing is credited, as the asserts that follow
		// check.
		Assert.Equal(2, log.FindAll(line => line == "AndroidJavaObject.Call BuyThings: no device SDK here").Count);
		Assert.Contains("AndroidJavaObject.Call MainBuy: no device SDK here", log);
		Assert.Equal(0u, Inventory.GetWallet() + Inventory.GetWalletZuan());
		Assert.Equal(0u, Inventory.GetotherData("isbuy_zhouka"));
	}

	[Fact]
	public void TheSettingsKeepTheirChoicesMapKeysOpenTheirDialogsAndQuit()
	{
		Start();
		string more = UI + "UI More(Clone)/", keys = UI + "UI Controller Setup(Clone)/";
		Tap("More Button");
		Assert.Contains("Music [toggleOff]\n      Label: 关", Tap(more + "Music"));
		Tap(more + "Sound");
		Tap(more + "Hardcore");
		Assert.False(Inventory.GetMusicOn() || Inventory.GetSoundOn() || Inventory.GetCheckpointsOn());
		Tap(more + "Controller");
		Tap(keys + "Jump");
		// The fed key is captured by the button currently listening, here Jump.
		Input.Feed(new[] { "joystick button 0" }, false);
		Assert.Contains("Jump [buttonBrown]\n      Label: joystick button 0", Tap(keys + "Sword"));
		Input.Feed(new[] { "joystick button 0" }, false);
		// Feeding the key Jump already holds while Sword listens leaves Sword on its default, and
		// Jump keeps the key.
		Assert.True(GameStart.Settle());
		Assert.Contains("Sword [buttonRed]\n      Label: right", GameStart.Screen());
		Assert.Equal("joystick button 0", Inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
		Tap(keys + "Default");
		Tap(keys + "Close");
		Assert.Contains("Jump [buttonBrown]\n      Label: up", Tap(more + "Controller"));
		Assert.Equal("up", Inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
		Tap(keys + "Close");
		Tap(more + "Credits");
		Tap(UI + "UI Credits(Clone)/More Games");
		Tap(UI + "UI Credits(Clone)/Localization");
		Tap(UI + "UI Credits(Clone)/Close");
		Assert.Contains("Description: 点击屏幕上的按钮跳跃", Tap(more + "Help"));
		Tap(UI + "UI Help(Clone)/Close");
		Assert.Contains("Title: 关于", Tap(more + "About"));
		Tap(UI + "UI Help(Clone)/Close");
		Assert.Contains("UI Info(Clone)\n    Version: 版本 1.0.11", Tap(more + "Info"));
		Tap(UI + "UI Info(Clone)/Support");
		Tap(UI + "UI Info(Clone)/Privacy");
		Assert.Contains("Description: 购买记录已恢复。", Tap(UI + "UI Info(Clone)/Restore"));
		// Restoring purchases reports success but does not unlock the full game when billing
		// returns nothing.
		Assert.False(Inventory.GetUnlockedFullGame());
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		Tap(UI + "UI Info(Clone)/Close");
		foreach (string link in new[] { "Facebook", "Twitter", "Google+", "Web Link" }) Tap(more + link);
		// The count covers every http URL opened in the whole test, including links from the
		// credits and info dialogs, not only the four link buttons.
		Assert.Equal(7, log.FindAll(line => line.StartsWith("OpenURL http")).Count);
		Assert.Contains("Description: 登录 Google Play 账号？", Tap(more + "Sign In"));
		// This answer opens the store search and the web page instead of signing in.
		Tap(UI + "UI Confirmation(Clone)/AcceptButton2");
		Assert.Contains("OpenURL market://search?q=pub:example", log);
		Assert.Contains("OpenURL http://www.example.com/", log);
		Tap(more + "Close");

		Assert.Contains("Description: 登录 Google Play 以保存进度和成就？", Tap("Sign In Button"));
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		// Sign-in completes over several frames, so the test waits before checking.
		EngineHost.Frames(25);
		Assert.True(PlatformTools.Instance.GetSignedIn());
		Assert.DoesNotContain("Sign In Button", GameStart.Screen());
		Assert.Contains("Description: 确定要退出游戏吗？", Tap("Quit Button"));
		// The second answer declines quitting; only the first one sets Application.Quitting.
		Tap(UI + "UI Confirmation(Clone)/AcceptButton2");
		Assert.False(Application.Quitting);
		Tap("Quit Button");
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		Assert.True(Application.Quitting);
	}

	[Fact]
	public void TheGameNoticeShowsOnceARunOnTheMainMenuOnceTheGuideIsPast()
	{
		Start();
		Assert.DoesNotContain("UI Game Gonggao", GameStart.Screen());
		// The notice appears only after the guide reaches this step, and only on the first main
		// menu of a run.
		Guide.WalkTo(8);
		EngineHost.Reset();
		// Resetting both statics makes the next boot behave as a new launch of the game.
		GM.isFirst = UIMainMenu.isshow = true; // a new run
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Assert.Contains("UI Game Gonggao(Clone)\n    Description: 欢迎来到游戏！", GameStart.Screen());
		Assert.DoesNotContain("UI Game Gonggao(Clone)", Tap(UI + "UI Game Gonggao(Clone)/AcceptButton"));
		Tap("Profile Button");
		// Returning from the profile does not show the notice again in the same run.
		Assert.DoesNotContain("UI Game Gonggao(Clone)", Tap("Back Arrow"));
	}

	[Fact]
	public void TheTrialsUnlockLeavesTheGameLockedUnlessBillingCountsThePurchase()
	{
		Start();
		Assert.True(GameStart.Tap("Unlock Box"));
		Assert.Contains("UI Unlock Full Game Screen(Clone)", GameStart.Screen());
		// Without the completion flag the purchase ends unfinished, and the unlock screen closes
		// again by itself once the game settles.
		Assert.True(GameStart.Settle());
		string screen = GameStart.Screen();
		Assert.DoesNotContain("UI Unlock Full Game Screen(Clone)", screen);
		Assert.Contains("Play Label: 免费试玩关卡", screen);
		Assert.Contains("Purchasing sku11", log);
		Assert.False(Inventory.GetUnlockedFullGame());

		// Only the next purchase completes, so the Unlock Button tap unlocks the game, clears the
		// play label and removes the unlock box.
		Unibiller.CompleteNextPurchaseForTest = true;
		Tap("Unlock Box");
		screen = Tap(UI + "UI Unlock Full Game Screen(Clone)/Unlock Button");
		Assert.True(Inventory.GetUnlockedFullGame());
		Assert.Contains("Play Label: \n", screen);
		Assert.DoesNotContain("Unlock Box", screen);
	}
}

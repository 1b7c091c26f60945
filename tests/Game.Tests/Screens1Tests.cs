using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The screens reached from the main menu, tapped through the start against the server stand-in.</summary>
public class Screens1Tests
{
	const string UI = "UI Root Default (2D)(Clone)/";
	readonly List<string> log = new List<string>();

	/// <summary>A new player at the main menu; the game's log is kept to check that nothing threw.</summary>
	void Start()
	{
		Net.NewServer();
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", "device-screens");
		EngineHost.Reset();
		Debug.Output = Console.Error.WriteLine;
		Debug.Output += log.Add;
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
	}

	string Tap(string path)
	{
		Assert.True(GameStart.Tap(path), path);
		Assert.True(GameStart.Settle());
		Assert.DoesNotContain(log, line => line.Contains("Exception"));
		return GameStart.Screen();
	}

	static InventoryManager Inventory { get { return InventoryManager.Instance; } }

	[Fact]
	public void TheProfileRenamesRefusesABlockedNameChangesTheIconAndShowsTheKnight()
	{
		Start();
		string screen = Tap("Profile Button");
		Assert.Contains("Name: 10001", screen);
		Assert.Contains("Weapon [weapon_sword]", screen);
		Tap(UI + "UI PlayerInfo(Clone)/buttontest");
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", ""));
		Assert.Contains("Description: 名字不能为空", Tap(UI + "UI Rename(Clone)/backbuttontest"));
		Tap(UI + "UI Confirmation_sc_test(Clone)/AcceptButton");
		Tap(UI + "UI PlayerInfo(Clone)/buttontest");
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", "我是管理员"));
		Assert.Contains("Description: 名字中含有屏蔽字：管理员", Tap(UI + "UI Rename(Clone)/backbuttontest"));
		Tap(UI + "UI Confirmation_sc_test(Clone)/AcceptButton");
		Assert.True(GameStart.Type(UI + "UI Rename(Clone)/Name", "Knight"));
		screen = Tap(UI + "UI Rename(Clone)/backbuttontest");
		Assert.Contains("Description: 昵称修改成功！", screen);
		Assert.Contains("Name: Knight", screen);
		Tap(UI + "UI PlayerInfo(Clone)/Icon Button");
		screen = Tap(UI + "UI Confirmation_sc(Clone)/Icon5/changetoubutton");
		Assert.Contains("Icon [head2]", screen);
		Assert.DoesNotContain("UI Confirmation_sc(Clone)", screen);

		Assert.DoesNotContain("Player Show", Tap("Back Arrow"));
		Tap("Profile Button");
		Assert.Equal("Knight", test.intance.playername);
		Assert.Equal("head2", test.intance.iconplayer);
	}

	[Fact]
	public void TheLevelSelectTakesStaminaForALevelAndAsksForItBehindTheReadyScreen()
	{
		Start();
		bool asked = false;
		EngineHost.RegisterScene("EasyBounce", () => asked = true);
		Tap("Play Button");
		string screen = Tap("Next Level");
		Assert.Contains("Title: EasyBounce", screen);
		Assert.Contains("Stamina: 30/30", screen);
		TimeManager.tilizhi_PVE = 0;
		screen = Tap(UI + "UI Start Level(Clone)/levelstartaccept");
		Assert.Contains("Title: 补充体力", screen);
		Assert.Contains("Description: 花费2000", screen);
		Tap(UI + "UI Tili(Clone)/CancelButton");

		TimeManager.tilizhi_PVE = 30;
		Assert.True(GameStart.Tap(UI + "UI Start Level(Clone)/levelstartaccept"));
		Assert.True(EngineHost.RunUntil(() => GameStart.Screen().Contains("UI Level Ready(Clone)")));
		Assert.Equal(29, TimeManager.tilizhi_PVE);
		Assert.False(asked);
		Assert.True(GameStart.Settle());
		Assert.True(asked);
		Assert.Equal("EasyBounce", Application.loadedLevelName);
	}

	[Fact]
	public void TheStoreSellsForCoinsEquipsStrengthensOffersASuitAndSendsTheEquipment()
	{
		Start();
		Assert.Contains("UI Tutorial WeiJieSuo(Clone)\n    Description: 通过新手关卡后开放", Tap("Store Button"));
		Tap(UI + "UI Tutorial WeiJieSuo(Clone)/AcceptButton");
		Inventory.SetotherData("TutorialState", 3);
		Inventory.Addcoin(3, 5000, "test");
		Tap("Store Button");
		Tap("05");
		string screen = Tap("BUY");
		Assert.Contains("Title: 捕蝶网", screen);
		Assert.Contains("Cost: 8000", screen);
		Assert.Contains("Description: 金币不足，去买些金币吗？", screen);
		Tap(UI + "UI Get More Coins(Clone)/CancelButton");

		Inventory.Addcoin(3, 8000, "test");
		Assert.True(GameStart.Settle());
		screen = Tap("BUY");
		Assert.Equal(5000u, Inventory.GetWallet());
		Assert.True(Inventory.GetEquipped("weapon_butterflyNet"));
		Assert.Contains("Equipped", screen);
		Assert.DoesNotContain("BUY", screen);
		Assert.DoesNotContain("Equipped", Tap("EQUIP"));
		Assert.True(Inventory.GetEquipped("weapon_sword"));
		Assert.Contains("Equipped", Tap("EQUIP"));

		Tap("02");
		screen = Tap("QiangHua");
		Assert.Contains("Level: 长剑 Lv0", screen);
		Assert.Contains("Cost: 0金币", screen);
		Tap(UI + "UI Strengthen(Clone)/Quanghuabutton");
		Tap(UI + "UI Strengthen(Clone)/Cancel Button");
		Tap("QiangHua");
		screen = Tap(UI + "UI Strengthen(Clone)/Quanghuabutton");
		Assert.Contains("Level: 长剑 Lv2", screen);
		Assert.Contains("Cost: 20钻石", screen);
		Assert.Equal(0u, Inventory.GetWallet());
		Tap(UI + "UI Strengthen(Clone)/Cancel Button");

		Assert.Contains("UI Taozhuang(Clone)\n    Buy", Tap("TaozhuangButton"));
		Tap(UI + "UI Taozhuang(Clone)/Buy");
		Assert.True(test.intance.HaveBoughttthis(12));
		Tap(UI + "UI Taozhuang(Clone)/Close");

		Tap("Back Arrow");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Contains("Weapon [weapon_butterflyNet]", Tap("Profile Button"));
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
		Tap(UI + "UI Coin Shoppe(Clone)/Close");
		Tap("Week Card Button");
		screen = Tap(UI + "UI Week Card(Clone)/Buy");
		Assert.Contains("UI Week Card(Clone)\n    Buy\n    Days: \n", screen);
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
		Input.Feed(new[] { "joystick button 0" }, false);
		Assert.Contains("Jump [buttonBrown]\n      Label: joystick button 0", Tap(keys + "Sword"));
		Input.Feed(new[] { "joystick button 0" }, false);
		Assert.True(GameStart.Settle());
		Assert.Contains("Sword [buttonRed]\n      Label: right", GameStart.Screen());
		Assert.Equal("joystick button 0", Inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
		Tap(keys + "Close");
		Tap(more + "Credits");
		Tap(UI + "UI Credits(Clone)/More Games");
		Tap(UI + "UI Credits(Clone)/Close");
		Assert.Contains("Description: 点击屏幕上的按钮跳跃", Tap(more + "Help"));
		Tap(UI + "UI Help(Clone)/Close");
		Tap(more + "Web Link");
		Assert.Contains("OpenURL market://search?q=pub:example", log);
		Assert.Contains("OpenURL http://www.example.com/", log);
		Tap(more + "Close");

		Assert.Contains("Description: 登录 Google Play 以保存进度和成就？", Tap("Sign In Button"));
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		EngineHost.Frames(25);
		Assert.True(PlatformTools.Instance.GetSignedIn());
		Assert.DoesNotContain("Sign In Button", GameStart.Screen());
		Assert.Contains("Description: 确定要退出游戏吗？", Tap("Quit Button"));
		Tap(UI + "UI Confirmation(Clone)/AcceptButton2");
		Assert.False(Application.Quitting);
		Tap("Quit Button");
		Tap(UI + "UI Confirmation(Clone)/AcceptButton");
		Assert.True(Application.Quitting);
	}

	[Fact]
	public void TheTrialsUnlockLeavesTheGameLockedUnlessBillingCountsThePurchase()
	{
		Start();
		Assert.True(GameStart.Tap("Unlock Box"));
		Assert.Contains("UI Unlock Full Game Screen(Clone)", GameStart.Screen());
		Assert.True(GameStart.Settle());
		string screen = GameStart.Screen();
		Assert.DoesNotContain("UI Unlock Full Game Screen(Clone)", screen);
		Assert.Contains("Play Label: 免费试玩关卡", screen);
		Assert.Contains("Purchasing sku11", log);
		Assert.False(Inventory.GetUnlockedFullGame());

		Unibiller.CompleteNextPurchaseForTest = true;
		Tap("Unlock Box");
		screen = Tap(UI + "UI Unlock Full Game Screen(Clone)/Unlock Button");
		Assert.True(Inventory.GetUnlockedFullGame());
		Assert.Contains("Play Label: \n", screen);
		Assert.DoesNotContain("Unlock Box", screen);
	}
}

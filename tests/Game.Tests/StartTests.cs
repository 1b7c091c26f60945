/*
 * Checks the boot itself: a first run reaches the title menu with the server's config and item
 * prices, and a second boot on the same data and device comes back as the same player with the
 * same saved values and an identical screen. GameStart.Run replays a script with one tap per line
 * and prints a screen for each, and with no server reachable the menu shows a network tip that a
 * tap closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheStartReachesTheMainMenuAndASecondRunIsTheSamePlayer()
	{
		Net.NewServer();
		// The config's minversion must show up both in the boot log and as the version on the
		// menu.
		Net.server.config = "<root><!-- versions --><version minversion=\"1.0.11\" dataversion=\"1\" /><downloads /></root>";
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", "device-start");
		List<string> log = new List<string>();
		// The log is captured only during the first boot and detached afterwards, so later output
		// does not grow the list.
		Debug.Output += log.Add;
		EngineHost.Reset();
		GM.isFirst = true;
		ResourceMgr.m_instance = null;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Debug.Output -= log.Add;

		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Contains("minversion:1.0.11", log);
		Assert.Equal(5000, GM.intance.ItemKey["weapon_sword2"].price);
		Assert.True(Singleton<BackendInterface>.Instance.FirstSyncComplete);
		uint player = Singleton<BackendInterface>.Instance.GetUserID();
		string screen = GameStart.Screen();
		Assert.Contains("Play Label: 免费试玩关卡", screen);
		Assert.Contains("Unlock Box", screen);
		Assert.Contains("Version: 版本 1.0.11", screen);
		// The trial start and 30 added crystals are saved before the reboot, which must return
		// both unchanged.
		long trial = InventoryManager.Instance.GetOfferTimeStart();
		InventoryManager.Instance.Addcoin(1, 30, "test");
		Assert.True(GameStart.Settle());

		// The data directory and device id stay as they are, so the second boot reads the first
		// one's saved data.
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Assert.Equal(player, Singleton<BackendInterface>.Instance.GetUserID());
		Assert.Equal(30u, InventoryManager.Instance.GetWalletZuan());
		Assert.Equal(trial, InventoryManager.Instance.GetOfferTimeStart());
		Assert.Equal(screen, GameStart.Screen());
	}

	[Fact]
	public void TheStartTakesKeysByTheirFullNameTapsOnlyWhereACollidersTakesThemAndEndsWhenTheGameQuits()
	{
		Net.NewServer();
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		EngineHost.Reset();
		GM.isFirst = true;
		const string UI = "UI Root Default (2D)(Clone)/", keys = UI + "UI Controller Setup(Clone)/";
		// The second rewarddailyButton finds nothing active, and the key line is pressed while the
		// Jump binding waits for input.
		string[] lines = { "Daily Button", "rewarddailyButton", "rewarddailyButton", UI + "UI Daily Reward(Clone)/Close Button",
			"More Button", UI + "UI More(Clone)/Controller", keys + "Jump", "key joystick button 3", keys + "Close", UI + "UI More(Clone)/Close",
			"Quit Button", UI + "UI Confirmation(Clone)/AcceptButton", "Profile Button" };
		StringWriter output = new StringWriter();
		GameStart.Run(new StringReader(string.Join("\n", lines)), output);

		// Run prints each screen after a "> " prompt, so splitting on it gives one piece per
		// script line, 13 in all.
		string[] screens = output.ToString().Replace("\r", "").Split("\n> ");
		Assert.Contains("Text: 今日签到奖励：1000金币", screens[2]);
		Assert.StartsWith("rewarddailyButton\n(nothing active is named rewarddailyButton)", screens[3]);
		Assert.Contains("Jump [buttonBrown]\n      Label: joystick button 3", screens[8]);
		Assert.Equal("joystick button 3", InventoryManager.Instance.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
		Assert.Equal(13, screens.Length);
		Assert.True(Application.Quitting);
	}

	[Fact]
	public void WithoutTheServerTheMenuShowsANetworkTipThatATapCloses()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		// Nothing answers at this address; the old value is put back right after boot so later
		// tests reach their server.
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:9");
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server);

		Assert.Contains("Description: 您的网络不好，请连接网络。。", GameStart.Screen());
		Assert.Contains("Version: 版本 1.0.11", GameStart.Screen());
		Assert.False(Singleton<BackendInterface>.Instance.FirstSyncComplete);
		Assert.True(GameStart.Tap("AcceptButton"));
		Assert.True(GameStart.Settle());
		Assert.DoesNotContain("UI Confirmation_sc_test", GameStart.Screen());
	}
}

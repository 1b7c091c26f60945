using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The new-player guide walked from the main menu through the start's taps, as its screens offer its steps.</summary>
static class Guide
{
	const string UI = "UI Root Default (2D)(Clone)/";

	static uint State { get { return InventoryManager.Instance.GetotherData("TutorialState"); } }

	/// <summary>From the main menu until TutorialState reaches the stage (3: the store opens, 7: the tournament, 8: the guide is done); back at the main menu.</summary>
	public static void WalkTo(uint stage)
	{
		if (State < 3) ToTheStore();
		if (stage > 3 && State < 7) ToTheTournament();
		if (stage > 7 && State < 8) ThroughTheTournamentsRevive();
	}

	/// <summary>The level select, a task's reward, the first level with a death and the one-key button, its results and the level select.</summary>
	static void ToTheStore()
	{
		Play.Tap("Play Button");
		Assert.Equal(2u, State);
		Play.Tap("Back Button");
		Play.Tap("Tasks Button");
		Play.Tap(UI + "UI Task Screen(Clone)/Rows/Record1/DragDropItem1");
		Play.Tap(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu");
		Play.Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Play.Tap(UI + "UI Task Screen(Clone)/Close Button");
		Play.Tap("Play Button");
		Play.Tap("Next Level");
		Play.Tap(UI + "UI Start Level(Clone)/levelstartaccept");
		FirstLevel(false);
		Play.Tap("CancelButton2");
		Play.Tap("OneKeyOk");
		Assert.Contains("Description: 钻石不足88，是否前往购买钻石？", GameStart.Screen());
		Assert.Equal(3u, State);
		Play.Tap(UI + "UI Confirmation_onekey(Clone)/CancelButton");
		FirstLevel(true);
		Play.Tap("Level Select Button");
		Play.Tap("Back Button");
		Assert.Equal(4u, State);
	}

	/// <summary>The level select until the tournament's step is the one pending.</summary>
	static void ToTheTournament()
	{
		while (State < 7)
		{
			Play.Tap("Play Button");
			Play.Tap("Back Button");
		}
	}

	/// <summary>A tournament run whose first death is revived by the guide, for nothing; the second ends it.</summary>
	static void ThroughTheTournamentsRevive()
	{
		uint crystals = InventoryManager.Instance.GetWalletZuan();
		Play.Tap("Tournament Button");
		Play.Tap("Play Button");
		for (int death = 0; death < 2; death++)
		{
			Play.RunTo(11);
			Assert.True(EngineHost.RunUntil(() => GameObject.Find("AcceptButtontmd") != null, 2));
			Play.Tap(death == 0 ? "AcceptButtontmd" : "EndTournament");
		}
		Assert.Equal(crystals, InventoryManager.Instance.GetWalletZuan());
		Play.Tap("Back Button");
	}

	/// <summary>The first level's prompts answered; then the boss's shot blocked, on to the results, or not, a death.</summary>
	static void FirstLevel(bool shield)
	{
		Play.Prompted("向上滑动屏幕跳跃！", () => Level.Swipe(0, 80));
		Play.Prompted("向右滑动屏幕挥剑！", () => Level.Key("right"));
		Play.Prompted("向下滑动屏幕翻滚！", () => Level.Swipe(0, -80));
		Play.Prompted("向左滑动屏幕举盾！", () => Level.Swipe(-80, 0));
		if (!shield)
		{
			Assert.True(EngineHost.RunUntil(() => GameObject.Find("CancelButton2") != null, 10));
			return;
		}
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Boss Shot(Clone)") != null, 5));
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Boss Shot(Clone)").transform.position.x - Play.X < 4, 5));
		Level.Swipe(-80, 0);
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Next Button") != null, 20));
		Assert.True(GameStart.Settle());
	}
}

public class GuideTests
{
	const string UI = "UI Root Default (2D)(Clone)/";

	[Fact]
	public void ANewPlayerWalksTheGuideToTheStoreAndTheTournamentWhichTheServerKeeps()
	{
		Play.Boot();
		Assert.Contains("Description: 通过新手关卡后开放", TapScreen("Store Button"));
		Play.Tap(UI + "UI Tutorial WeiJieSuo(Clone)/AcceptButton");
		Guide.WalkTo(3);
		Assert.Contains("UI Store Screen(Clone)", TapScreen("Store Button"));
		Play.Tap("Back Arrow1");
		Play.Tap("Tasks Button");
		Play.Tap(UI + "UI Task Screen(Clone)/Rows/Record2/DragDropItem1");
		Assert.Contains("Description: 第一次通过关卡\n          State: 已领取", TapScreen(UI + "UI Confirmation_sc(Clone)/Rewards/reward_lingqu"));
		Play.Tap(UI + "UI Confirmation_sc(Clone)/AcceptButton");
		Play.Tap(UI + "UI Task Screen(Clone)/Close Button");
		Assert.Contains("Description: 通过新手关卡后开放", TapScreen("Tournament Button"));
		Play.Tap(UI + "UI Tutorial WeiJieSuo(Clone)/AcceptButton");
		Guide.WalkTo(8);
		Assert.False(TutorialGameObject.Instance.m_IsTutorialOn);

		Assert.True(EngineHost.RunUntil(() => !Singleton<BackendInterface>.Instance.WaitingForSaveResult));
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Assert.Equal(8u, InventoryManager.Instance.GetotherData("TutorialState"));
		Play.Tap("Tournament Button");
		Assert.Equal("Tournament", Application.loadedLevelName);
	}

	static string TapScreen(string path)
	{
		Play.Tap(path);
		return GameStart.Screen();
	}
}

/*
 * Drives whole levels through the game's start, GameStart, and checks what the player sees and
 * what the server keeps. Play is the shared helper. Boot gives each run a fresh data directory and
 * a device id, and a new server from Net when no device is named; it then resets the engine and
 * boots to the main menu. Start and Tournament build on Boot, and Tap, Find, Prompted and RunTo
 * act on the booted game. Every test begins with Boot or a helper that calls it, because
 * environment variables, the engine and the singletons carry over from test to test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>A level started through the start, and what the player sees of it.</summary>
static class Play
{
	/// <summary>The game booted by the start to its main menu, then the level loaded with this objective picked.</summary>
	public static void Start(string level, ObjectivesManager.ObjectiveType objective)
	{
		// Booting first means the objective and level below are set on a game already at its main
		// menu, with fresh data and a new server.
		Boot();
		Singleton<ObjectivesManager>.Instance.SelectedObjective = objective;
		Singleton<GameProgression>.Instance.GoToLevel(level);
		// The two frames let the level come up; Knight, X and RunTo look up the object tagged
		// Player, and GetComponent on a null from FindWithTag would throw.
		EngineHost.Frames(2);
	}

	/// <summary>A new server, unless another player's device is named.</summary>
	public static void Boot(string device = null)
	{
		// Naming a device keeps the running server, which is how a second player reaches the first
		// player's records, as in the ranking test with device-b.
		if (device == null) Net.NewServer();
		// Each boot gets its own empty temporary directory, so nothing stored locally by an
		// earlier boot is read; whatever carries over comes from the server.
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", device ?? "device-level");
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
	}

	/// <summary>The game booted to its main menu, the tournament screen opened and a run started on its first stage.</summary>
	public static void Tournament(string device = null)
	{
		Boot(device);
		// The guide is walked to stage 8 first, since before that the tournament button only
		// brings up the locked notice, as GuideTests checks.
		Guide.WalkTo(8);
		Tap("Tournament Button");
		Tap("Play Button");
	}

	public static void Tap(string path)
	{
		// The path is the failure message, so a refused tap names its target; Settle then lets the
		// screen it opened come up before the next step.
		Assert.True(GameStart.Tap(path), path);
		Assert.True(GameStart.Settle());
	}

	/// <summary>
	/// Looked up on every access rather than kept, so it finds the knight again after a death, a
	/// restart or a new level.
	/// </summary>
	public static KnightMotion Knight { get { return GameObject.FindWithTag("Player").GetComponent<KnightMotion>(); } }
	public static float X { get { return Knight.transform.position.x; } }

	public static void RunTo(float x) { Assert.True(EngineHost.RunUntil(() => X >= x, 5), "knight at " + X); }

	/// <summary>The active object named by the path's first name, and below it the rest of the path.</summary>
	public static GameObject Find(string path)
	{
		// Splits at the first slash only: "UI Base Game(Clone)/Tutorial/Prompt" gives the top name
		// "UI Base Game(Clone)" and the child path "Tutorial/Prompt", which transform.Find walks
		// below it.
		string[] parts = path.Split(new[] { '/' }, 2);
		GameObject top = GameObject.Find(parts[0]);
		GameObject found = top == null || parts.Length == 1 ? top : top.transform.Find(parts[1])?.gameObject;
		// An object that exists but is inactive counts as absent, so Assert.Null on Find passes
		// both when a screen is destroyed and when it is only hidden.
		return found != null && found.activeInHierarchy ? found : null;
	}
	/// <summary>The prompt comes up with the knight stopped, and the move it teaches lets the run go on.</summary>
	public static void Prompted(string prompt, Action move)
	{
		Assert.True(EngineHost.RunUntil(() => Play.Find("UI Base Game(Clone)/Tutorial") != null, 8));
		Assert.Equal(prompt, Play.Label("UI Base Game(Clone)/Tutorial/Prompt"));
		// Timescale is checked 25 frames in, so the assert shows the game stays paused while the
		// prompt is up, not just on the frame it appeared.
		EngineHost.Frames(25);
		Assert.Equal(0f, Time.timeScale);
		move();
		EngineHost.Frames(2);
		Assert.Null(Play.Find("UI Base Game(Clone)/Tutorial"));
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Both throw when Find resolves the path to null, so a caller that may be early tests Find
	/// first, as the results wait does with &amp;&amp;.
	/// </summary>
	public static string Label(string path) { return Find(path).GetComponent<UILabel>().text; }
	public static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }
}

public class LevelTests : IDisposable
{
	/// <summary>A save still on its way would meet the next test's new server.</summary>
	public void Dispose()
	{
		System.Threading.SpinWait.SpinUntil(() => EngineHost.RequestsInFlight == 0, 5000);
	}

	[Fact]
	public void AFirstPlaythroughTeachesEachMoveTakesEveryCoinForTheBestGradeKeptOnTheServerAndGoesOnToTheNextLevel()
	{
		Play.Boot();
		Play.Tap("Play Button");
		Play.Tap("Next Level");
		Play.Tap("UI Root Default (2D)(Clone)/UI Start Level(Clone)/levelstartaccept");
		Assert.Equal("EasyBounce", Application.loadedLevelName);
		Assert.Equal(29, TimeManager.tilizhi_PVE);

		Play.Prompted("向上滑动屏幕跳跃！", () => Level.Swipe(0, 80));
		Assert.False(Play.Knight.Grounded);
		Play.Prompted("向右滑动屏幕挥剑！", () => Level.Key("right"));
		Assert.Equal(KnightMotion.AttackType.Sword, Play.Knight.Attack);
		Play.RunTo(21);
		Assert.Null(GameObject.Find("Bat"));
		Play.Prompted("向下滑动屏幕翻滚！", () => Level.Swipe(0, -80));
		Play.RunTo(27);
		Level.Swipe(0, 80);
		Play.RunTo(31);
		Assert.Equal("3/3", Play.Label("Collected"));
		Play.Prompted("向左滑动屏幕举盾！", () => Level.Swipe(-80, 0));

		// The shield has to be up as the shot arrives: the test waits for the shot, then until it
		// is less than 4 ahead of the knight, e.g. shot at 35.5 and knight at 32 gives 3.5, and
		// swipes left, the move the fourth prompt teaches.
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Boss Shot(Clone)") != null, 5));
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Boss Shot(Clone)").transform.position.x - Play.X < 4, 5));
		Level.Swipe(-80, 0);
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Boss") == null, 3));
		Assert.Equal(0, test.deadtimes);

		// The && keeps Sprite from running on a null Find; the grade counts only once its sprite
		// name is set.
		Assert.True(EngineHost.RunUntil(() => Play.Find("UI Results(Clone)/Grade") != null && Play.Sprite("UI Results(Clone)/Grade") != "", 20));
		Assert.Equal("crest_flag_on", Play.Sprite("UI Results(Clone)/Objective"));
		Assert.Equal("crest_coins_on", Play.Sprite("UI Results(Clone)/Coins Crest"));
		Assert.Equal("3", Play.Label("UI Results(Clone)/Coins"));
		Assert.Equal("gradeS", Play.Sprite("UI Results(Clone)/Grade"));

		Play.Tap("Next Button");
		Play.Tap("UI Root Default (2D)(Clone)/UI Start Level(Clone)/levelstartaccept");
		Assert.Equal("GoingUp", Application.loadedLevelName);

		// The pending save must be answered first, because Login resets the engine and reads, on
		// fresh data, only what the server holds for device-level.
		Assert.True(EngineHost.RunUntil(() => !Singleton<BackendInterface>.Instance.WaitingForSaveResult));
		Net.Login("device-level");
		Assert.Equal(3u, InventoryManager.Instance.GetWallet());
		Assert.Equal(4u, InventoryManager.Instance.GetotherData("grade_EasyBounce"));
		Assert.True(Singleton<ObjectivesManager>.Instance.IsObjectiveCompleted("EasyBounce", ObjectivesManager.ObjectiveType.Coins));
		Assert.Equal(28, TimeManager.tilizhi_PVE);
	}

	const string Revive = "UI Root Default (2D)(Clone)/UI Tournament Continue Screen tili 1(Clone)/";

	[Fact]
	public void ADeathOffersTheReviveForCrystalsWhichPutsTheKnightBackAtItsCheckpoint()
	{
		Play.Start("EasyBounce", ObjectivesManager.ObjectiveType.CompleteLevel);
		Play.RunTo(8.4f);
		Singleton<GameFlowController>.Instance.KnightDied();
		Assert.True(EngineHost.RunUntil(() => Play.Find(Revive + "Description") != null, 2));
		Assert.Equal("花费5", Play.Label(Revive + "Description"));
		Assert.Null(Play.Find("Game Root/UI Base Game(Clone)"));
		Play.Tap(Revive + "AcceptButtonFuhuo_PVE");
		Assert.Contains("Description: 钻石不足", GameStart.Screen());

		// Addcoin with 1 adds to the count Net.Crystals reads: 30 here and 25 after the revive, so
		// it costs 5.
		InventoryManager.Instance.Addcoin(1, 30, "test");
		EngineHost.Frames(2);
		Assert.True(EngineHost.RunUntil(() => !Singleton<BackendInterface>.Instance.WaitingForSaveResult));
		// GameStart.Tap skips Play.Tap's assert and settle; the wait below follows the screen
		// until it closes.
		GameStart.Tap(Revive + "AcceptButtonFuhuo_PVE");
		Assert.True(EngineHost.RunUntil(() => Play.Find(Revive + "Title") == null, 5));
		Assert.Equal(25u, Net.Crystals);
		Assert.InRange(Play.X, 7, 8.5f);
		Assert.Equal(2, LevelEnd.dijicifuhuo);
	}

	[Fact]
	public void TheFourthDeathOffersThePacksWhoseBuyWantsCrystals()
	{
		Play.Start("EasyBounce", ObjectivesManager.ObjectiveType.CompleteLevel);
		for (int i = 0; i < 3; i++)
		{
			Singleton<GameFlowController>.Instance.KnightDied();
			Play.Tap("CancelButton2");
		}
		Singleton<GameFlowController>.Instance.KnightDied();
		Assert.True(GameStart.Settle());
		// Carriage returns are stripped so the expected text with \n matches the screen dump
		// whatever its line endings.
		Assert.Contains("UI Taozhuang PVE(Clone)\n    Pack [princesslibao]", GameStart.Screen().Replace("\r", ""));
		Play.Tap("Buy");
		Assert.Contains("Description: 钻石不足", GameStart.Screen());
		Assert.NotNull(Play.Find("UI Root Default (2D)(Clone)/UI Coin Shoppe(Clone)"));
	}

	/// <summary>Lines of the start's input that are keys, each delivered and settled as the start does.</summary>
	static void Lines(params string[] lines)
	{
		// Each line is delivered and settled before the next, so the asserts between groups see
		// every step done.
		foreach (string line in lines)
		{
			Assert.True(Level.Deliver(line));
			Assert.True(GameStart.Settle());
		}
	}

	[Fact]
	public void TheSecondLevelPlayedLineByLineFromTheStartPassesItsHazardsToItsResultsWhichOpenTheFirstLevelsOtherObjectives()
	{
		Play.Boot();
		// Walking the guide to 3 passes the first level and returns to the main menu, so Next
		// Level now starts the second.
		Guide.WalkTo(3);
		Play.Tap("Play Button");
		Play.Tap("Next Level");
		Play.Tap("levelstartaccept");
		Assert.Equal("GoingUp", Application.loadedLevelName);
		Assert.NotNull(Play.Find("UI Base Game(Clone)/Stations/station3"));
		Assert.NotNull(Play.Find("UI Base Game(Clone)/Stations/station1/station1"));
		Assert.Equal(3f, GameObject.Find("Gate").transform.position.y);
		Assert.Equal(3f, GameObject.Find("Blade").transform.position.y);

		// The keys go in groups, each followed by what it should have cleared: the bat after
		// right, the arrow after left, the rock stop after the next group with the rock made
		// kinematic, and a third station after up.
		Lines("key f1", "key f1", "key f1", "key f1", "key right");
		Assert.Null(GameObject.Find("Bat"));
		Lines("key f1", "key f1", "key left");
		Assert.Null(GameObject.Find("Arrow(Clone)"));
		Lines("key f1", "key f1", "key f1", "key f1");
		Assert.NotNull(Play.Find("UI Base Game(Clone)/Stations/station2/station1"));
		Assert.Null(GameObject.Find("Rock Stop"));
		Assert.True(GameObject.Find("Rock").rigidbody.isKinematic);
		Lines("key up", "key f1", "key f1", "key f1", "key f1");
		Assert.NotNull(Play.Find("UI Base Game(Clone)/Stations/station3/station1"));
		Assert.True(EngineHost.RunUntil(() => Camera.main.transform.position != Play.Knight.transform.position + new Vector3(0, 2, -10), 5));
		Assert.Equal(0, test.deadtimes);

		Assert.True(EngineHost.RunUntil(() => GameObject.Find("Level Select Button") != null, 20));
		Assert.True(GameStart.Settle());
		Assert.Equal("gradeS", Play.Sprite("UI Results(Clone)/Grade"));
		Play.Tap("Level Select Button");
		Play.Tap("Next Level");
		Play.Tap("Crest RedCoins");
		Play.Tap("levelstartaccept");
		Assert.True(EngineHost.RunUntil(() => Application.loadedLevelName == "EasyBounce" && GameObject.Find("UI Objective Tip(Clone)") != null, 10));
		Assert.Equal("红色金币", Play.Label("UI Objective Tip(Clone)/Learn"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void HardcoreModePlaysWithWindupKeysInPlaceOfCheckpoints()
	{
		Play.Boot();
		Play.Tap("More Button");
		Play.Tap("UI Root Default (2D)(Clone)/UI More(Clone)/Hardcore");
		Play.Tap("UI Root Default (2D)(Clone)/UI More(Clone)/Close");
		Play.Tap("Play Button");
		Play.Tap("Next Level");
		Play.Tap("levelstartaccept");
		Assert.Null(GameObject.Find("Checkpoint"));
		Assert.Equal(new Vector3(8, 1, 0), GameObject.Find("Windup Key(Clone)").transform.position);

		// Dying at 7.7, short of the windup key at 8, and declining the revive puts the knight
		// back at the start, between 0 and 1.
		Play.RunTo(7.7f);
		Singleton<GameFlowController>.Instance.KnightDied();
		EngineHost.Frames(2);
		Assert.True(GameStart.Tap("CancelButton2"));
		EngineHost.Frames(2);
		Assert.InRange(Play.X, 0, 1);
	}

	[Fact]
	public void ATournamentLevelEndsWithTheReviveOfferAndItsStaminaStaysSpentAfterARestart()
	{
		Play.Tournament();
		Assert.Equal("Tournament1", Application.loadedLevelName);
		Assert.Equal(1, TimeManager.tilizhi);
		Assert.NotNull(GameObject.Find("Pinata(Clone)"));
		Play.RunTo(8);
		Level.Key("right");
		Assert.True(EngineHost.RunUntil(() => Singleton<TrackObjectives>.Instance.Total == 3, 1));
		Assert.Equal("3", Play.Label("Collected"));
		Assert.InRange(Play.X, 8, 9.5f);

		Play.RunTo(11);
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("UI Tournament Continue Screen(Clone)") != null, 2));
		EngineHost.Frames(20);
		Assert.InRange(Play.X, 11, 11.5f);
		Assert.Equal(0, test.deadtimes);

		// Only the engine is reset, so the data directory, device id and server from Boot still
		// hold and the stamina spent before stays spent.
		EngineHost.Reset();
		GM.isFirst = true;
		GameStart.Boot();
		Assert.True(GameStart.Settle());
		Play.Tap("Tournament Button");
		Assert.Contains("Stamina: 1/3", GameStart.Screen());
	}

	[Fact]
	public void TheRevivePaidInCrystalsPutsTheKnightBackAndTheRunGoesOnToItsRecord()
	{
		Play.Tournament();
		// 30 crystals here and 20 after the revive, so a tournament revive costs 10.
		InventoryManager.Instance.Addcoin(1, 30, "test");
		Play.RunTo(11);
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("AcceptButtontmd") != null, 2));
		GameStart.Tap("AcceptButtontmd");
		Assert.True(EngineHost.RunUntil(() => GameObject.Find("AcceptButtontmd") == null, 5));
		Assert.Equal(20u, Net.Crystals);
		Assert.InRange(Play.X, 7, 8.5f);

		Play.RunTo(8.6f);
		Level.Swipe(0, 80);
		Assert.True(EngineHost.RunUntil(() => Application.loadedLevelName == "Tournament2", 10));
		Assert.True(GameStart.Settle());
		Assert.Equal(50, Singleton<TrackObjectives>.Instance.Total);
		Singleton<GameFlowController>.Instance.KnightDied();
		Play.Tap("EndTournament");
		Assert.Equal("Tournament", Application.loadedLevelName);
		Assert.Contains("Record\n        Stages: 2\n        Score: 100", GameStart.Screen().Replace("\r", ""));
	}

	[Fact]
	public void TwoPlayersRunsReachTheRankingWhichTheServerOrdersByStages()
	{
		// The first player's run ends on stage 1; device-b then shares the same server, because a
		// named device skips NewServer.
		Play.Tournament();
		Singleton<GameFlowController>.Instance.KnightDied();
		Play.Tap("EndTournament");
		Play.Tournament("device-b");
		Play.RunTo(8.6f);
		Level.Swipe(0, 80);
		Assert.True(EngineHost.RunUntil(() => Application.loadedLevelName == "Tournament2", 10));
		Assert.True(GameStart.Settle());
		Singleton<GameFlowController>.Instance.KnightDied();
		Play.Tap("EndTournament");
		Play.Tap("Button - Info_paihang");
		string screen = GameStart.Screen().Replace("\r", "");
		Assert.Contains("Ach00 [UI_PlayerInfo_Frame]\n        Rank: \n        Name: 10002\n        Stages: 2  关", screen);
		Assert.Contains("Ach01 [UI_PlayerInfo_Frame]\n        Rank: \n        Name: 10001\n        Stages: 1  关", screen);
		Assert.Contains("Rank: 1\n    Name: 10002\n    Stages: 2关", screen);
	}

	[Fact]
	public void ADeathBeforeAnyCheckpointRestartsAtTheStartWithWhatWasTakenSinceBack()
	{
		Play.Start("EasyBounce", ObjectivesManager.ObjectiveType.CompleteLevel);
		Play.RunTo(6);
		Assert.Equal("2/3", Play.Label("Collected"));

		Singleton<GameFlowController>.Instance.KnightDied();
		EngineHost.Frames(2);
		GameStart.Tap("CancelButton2");
		EngineHost.Frames(2);
		// Declining the revive sets the count back to 0/3 and the knight to the start, and the
		// same two coins can be taken again.
		Assert.Equal("0/3", Play.Label("Collected"));
		Assert.InRange(Play.X, 0, 1);
		Play.RunTo(6);
		Assert.Equal("2/3", Play.Label("Collected"));
	}

	[Fact]
	public void ALevelKeepsItsBestGradeAndObjectivesAreCountedByType()
	{
		Play.Start("EasyBounce", ObjectivesManager.ObjectiveType.CompleteLevel);
		Play.RunTo(6);
		// Called twice, as the run stands and then with three deaths; the grade is stored as a
		// LevelGrade value plus one, and ends as A + 1.
		LevelEnd.instance.levelendshow();
		test.deadtimes = 3;
		LevelEnd.instance.levelendshow();
		Assert.Equal((uint)InventoryManager.LevelGrade.A + 1, InventoryManager.Instance.GetotherData("grade_EasyBounce"));
		Assert.Equal(4u, InventoryManager.Instance.GetWallet());

		ObjectivesManager objectives = Singleton<ObjectivesManager>.Instance;
		// A GoingUp RedCoins objective counts only under its own type: Coins stays 0,
		// CompleteLevel, the objective this level was started with, is 1, and the total is 2.
		objectives.CompleteObjective("GoingUp", ObjectivesManager.ObjectiveType.RedCoins);
		Assert.False(objectives.IsObjectiveCompleted("EasyBounce", ObjectivesManager.ObjectiveType.Coins));
		Assert.Equal(0, objectives.CountTotalCompletedObjectivesByType(ObjectivesManager.ObjectiveType.Coins));
		Assert.Equal(1, objectives.CountTotalCompletedObjectivesByType(ObjectivesManager.ObjectiveType.CompleteLevel));
		Assert.Equal(2, objectives.ObjectivesComplete);
	}

	[Fact]
	public void TheKeysAreThoseThePlayerMappedToTheMoves()
	{
		Play.Start("EasyBounce", ObjectivesManager.ObjectiveType.CompleteLevel);
		// After Jump is mapped to space, up no longer lifts the knight and space does.
		InventoryManager.Instance.SetControllerMapping(InventoryManager.ConfigurableKey.Jump, "space");
		Level.Key("up");
		Assert.True(Play.Knight.Grounded);
		Level.Key("space");
		Assert.False(Play.Knight.Grounded);
	}
}

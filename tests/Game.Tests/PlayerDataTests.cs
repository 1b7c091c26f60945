/*
 * Unit-level checks of the game's data layer: table loading into GM, settings that survive a
 * restart, billing unlocks, queued wallet transactions, wallet spending rules and dialog mask
 * ordering. Each test first calls FreshDevice to point saved data at a new temp directory and
 * reset the engine. Components are then built inside EngineHost.Build and driven with
 * EngineHost.Frame, Frames or RunUntil. Singletons such as InventoryManager.Instance come from the
 * current engine, so any value read after EngineHost.Reset reflects what was saved to disk rather
 * than what was held in memory.
 */
using System;
using System.IO;
using com.elvodor.model;
using UnityEngine;
using Xunit;

public class PlayerDataTests
{
	/// <summary>A fresh engine on an empty device: no saved prefs or files.</summary>
	static void FreshDevice()
	{
		// A Guid-named folder gives each call its own data directory, so saved prefs and files
		// from one test never leak into the next. The variable is set before Reset, so the reset
		// engine starts with the new directory already in place.
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "w4-" + Guid.NewGuid()));
		EngineHost.Reset();
	}

	static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GM LoadTables()
	{
		// Set before every build because the tables must load again on the second call, after the
		// weekly-card flag changes which price table applies.
		GM.isFirst = true;
		return EngineHost.Build(() => Make<GM>("GM"));
	}

	[Fact]
	public void TheTablesLoadAndFillGMsLookups()
	{
		FreshDevice();
		GM gm = LoadTables();

		// The list price is 5000 here; the weekly-card reload at the end of this test expects 4000
		// for the same item.
		Assert.Equal(5000, gm.ItemKey["weapon_sword2"].price);
		Assert.Equal("weapon_butterflyNet", gm.GetItemName(14));
		Assert.Equal(1u, gm.GetItemID("weapon_sword"));
		Assert.Equal("40,41,42,43,44", gm.goodsKey[10].item_list);
		Assert.Equal("0,120,0,6", gm.goodsKey[14].goods_price);
		Assert.Equal("zuanshi", gm.tourcoinKey[3].Current);
		Assert.Equal(3, gm.tilihuifucount);
		Assert.Equal(7, gm.dailysignKey.Count);
		Assert.Equal(14, gm.reward_tourRank.Count);
		Assert.Equal(5000, gm.rewarddiction[2].gold);
		Assert.Equal("30", gm.commlvsetKey[0].strlength_max);
		Assert.Equal("1200", gm.commlvsetKey_pvp[1].strlength_recover_speed);
		// The blocked-word list holds hashes, so the check compares the hash of the word rather
		// than its text.
		Assert.Contains(Common_clamp.get_liner_hash("管理员", 0), gm.zikuList);
		Assert.Equal("长剑", Localization.Localize("weapon_sword"));

		// A weekly-card holder reads the cut-price table.
		InventoryManager.Instance.SetotherData("isbuy_zhouka", 2);
		// The flag value 2 is enough to make a rebuilt GM read the cut-price table, dropping the
		// price from 5000 to 4000.
		Assert.Equal(4000, LoadTables().ItemKey["weapon_sword2"].price);
	}

	[Fact]
	public void SettingsChangeAndAreStillThereAfterARestart()
	{
		FreshDevice();
		GameObject music = null, sound = null, hardcore = null;
		EngineHost.Build(() =>
		{
			Make<MusicController>("Music").music = new AudioClip();
			// Each toggle button gets a collider and a child label so it can take OnClick and show
			// its state text.
			foreach (GameObject button in new[] { music = new GameObject("Music Button"), sound = new GameObject("SFX Button"), hardcore = new GameObject("Hardcore Button") })
			{
				button.AddComponent<BoxCollider>();
				Make<UILabel>("Label").transform.parent = button.transform;
			}
			music.AddComponent<ToggleMusicButton>().label = music.GetComponentInChildren<UILabel>();
			sound.AddComponent<ToggleSFXButton>().label = sound.GetComponentInChildren<UILabel>();
			hardcore.AddComponent<ToggleHardcoreModeButton>().label = hardcore.GetComponentInChildren<UILabel>();
		});
		AudioSet jump = EngineHost.Build(() => Make<AudioSet>("Jump SFX"));
		jump.m_clips = new[] { new AudioClip() };
		// One frame lets the music controller start playing and the toggle labels show their
		// initial "on" text.
		EngineHost.Frame();
		AudioSource musicSource = MusicController.Instance.GetComponent<AudioSource>();
		Assert.True(musicSource.isPlaying);
		Assert.Equal("开", music.GetComponentInChildren<UILabel>().text);

		foreach (GameObject button in new[] { music, sound, hardcore })
		{
			button.SendMessage("OnClick");
			// A frame after each click lets the toggle apply its change before the next button is
			// clicked.
			EngineHost.Frame();
		}
		// Play is called after sound was switched off, so the source is expected to stay silent.
		jump.Play();
		Assert.False(musicSource.isPlaying);
		Assert.False(jump.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("关", music.GetComponentInChildren<UILabel>().text);

		InventoryManager.Instance.SetControllerMapping(InventoryManager.ConfigurableKey.Jump, "joystick button 3");
		QualityControlManager quality = QualityControlManager.Instance;
		int width = Screen.width, height = Screen.height;
		// Two sampling passes at different frame times (0.05 s, then 0.02 s) give samples with a
		// nonzero spread, so both mean and deviation are meaningful to compare after the restart.
		foreach (float frameTime in new[] { 0.05f, 0.02f })
		{
			EngineHost.FrameTime = frameTime;
			quality.StartSampling();
			EngineHost.RunUntil(() => !quality.IsSampling);
		}
		EngineHost.FrameTime = 0.05f;
		quality.SetSampledQuality();
		double mean, deviation;
		quality.GetSamples(out mean, out deviation);

		// After the reset every value is read back from storage, which proves the toggles, key
		// mapping and samples were persisted and not only held in memory.
		EngineHost.Reset();
		InventoryManager inventory = InventoryManager.Instance;
		Assert.False(inventory.GetMusicOn());
		Assert.False(inventory.GetSoundOn());
		Assert.False(inventory.GetCheckpointsOn());
		Assert.Equal("joystick button 3", inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
		// Slide was never remapped, so its default survives alongside the changed Jump key.
		Assert.Equal("down", inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Slide));
		double savedMean, savedDeviation;
		QualityControlManager.Instance.GetSamples(out savedMean, out savedDeviation);
		Assert.True(QualityControlManager.Instance.HasDeviceSampling);
		Assert.Equal(mean, savedMean);
		Assert.Equal(deviation, savedDeviation);
		// Puts the screen back to the size captured before sampling, so later tests start from the
		// same resolution.
		Screen.SetResolution(width, height, true);

		// The controller dialog's first button puts every key back to its default.
		EngineHost.Build(() => Make<UIControllerSetupDialog>("UI Controller Setup")).Accept(0);
		Assert.Equal("up", inventory.GetControllerMapping(InventoryManager.ConfigurableKey.Jump));
	}

	[Fact]
	public void TheMainMenuShowsTheTrialUntilBillingCountsTheUnlock()
	{
		FreshDevice();
		UIMainMenu menu = EngineHost.Build(() =>
		{
			UIMainMenu m = Make<UIMainMenu>("UI Main Menu");
			m.playLabel = Make<UILabel>("Play Label");
			m.versionText = Make<UILabel>("Version");
			m.unlockBox = new GameObject("Unlock Box");
			m.logobigring = m.logosmallring = m.transform;
			Make<BillingManager>("Billing");
			Make<PurchaseManager>("Purchases").skus = new[]
			{
				new PurchaseManager.SKU { skuType = PurchaseManager.SKUType.BookUnlock, identifier = "unlock" },
				new PurchaseManager.SKU { skuType = PurchaseManager.SKUType.SpecialOfferUnlock, identifier = "unlock_offer" }
			};
			return m;
		});
		EngineHost.Frame();
		Assert.Equal("免费试玩关卡", menu.playLabel.text);
		Assert.True(menu.unlockBox.activeSelf);
		// The offer window is three days, 3 × 24 × 3600 = 259200 seconds; 60 seconds of slack
		// covers time spent booting.
		Assert.InRange(GameUnlockManager.Instance.GetRemainingOfferTime(), 3 * 24 * 3600 - 60, 3 * 24 * 3600);

		// Starting from Succeeded means that reading Cancelled later can only come from the
		// callback having run.
		BillingManager.PurchaseResult result = BillingManager.PurchaseResult.Succeeded;
		BillingManager.Instance.Purchase("unlock", r => result = r);
		// Three frames let the billing flow deliver its result before the restored transactions
		// are applied and the menu is refreshed.
		EngineHost.Frames(3);
		GameUnlockManager.Instance.TransactionsRestored();
		menu.UpdateStatus();
		Assert.Equal(BillingManager.PurchaseResult.Cancelled, result);
		Assert.True(menu.unlockBox.activeSelf);

		// Only the purchase after this flag completes, which is why the earlier plain "unlock"
		// purchase came back cancelled.
		Unibiller.CompleteNextPurchaseForTest = true;
		BillingManager.Instance.Purchase("unlock_offer", r => result = r);
		EngineHost.Frames(3);
		GameUnlockManager.Instance.TransactionsRestored();
		menu.UpdateStatus();
		Assert.Equal(string.Empty, menu.playLabel.text);
		Assert.False(menu.unlockBox.activeSelf);
	}

	[Fact]
	public void AWalletChangeIsQueuedAsATransactionForTheBackend()
	{
		FreshDevice();
		// The old value is saved and put back straight after the build, so only the backend
		// created here sees the local address and later tests keep their own setting.
		string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:9/");
		BackendInterface backend = EngineHost.Build(() =>
		{
			Make<Load1>("Load1");
			return Make<BackendInterface>("Backend");
		});
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server);
		EngineHost.Frame();
		backend.SetUserInfo(new UserInfo { user_id = 5, coins = 100 });
		// The wallet change must come after the first sync so it is queued rather than overwritten
		// by the server's user info.
		Assert.True(EngineHost.RunUntil(() => backend.FirstSyncComplete));

		InventoryManager.Instance.Addcoin(4, 10, "金币");
		Assert.True(EngineHost.RunUntil(() => LocalStorage.Load("transactions") != null));
		string queued = new EncryptedBinaryBufferReader(LocalStorage.Load("transactions")).GetString("0", null);
		// The asserts expect Addcoin(4, 10) to be recorded as 100000 in currency 3: added to the
		// synced 100, that gives 100100.
		Assert.StartsWith("[{\"currency\":3,\"amount\":100000,", queued);
		Assert.Equal(100100u, InventoryManager.Instance.GetWallet());
		// The in-memory list is empty once its contents have been written to storage under
		// "transactions".
		Assert.Equal("[]", InventoryManager.Instance.SerializeTransactions());
	}

	[Fact]
	public void TheWalletPaysOnlyWhatItHoldsInTheCurrencyAsked()
	{
		FreshDevice();
		InventoryManager inventory = InventoryManager.Instance;
		inventory.Addcoin(1, 50, "test");
		inventory.Addcoin(3, 300, "test");

		// 51 exceeds the 50 held in currency 1, so this payment fails and nothing is taken.
		Assert.False(inventory.Buycontinue(1, 51));
		Assert.True(inventory.Buycontinue(3, 300));
		// With the coin name set, BuyItem pays from the crystal wallet. Currency 1's 50 therefore
		// covers a price of 50 but not 60, leaving both wallets at 0.
		UIStoremanager_sc.icoinname = "zuanshi";
		Assert.False(inventory.BuyItem("helm_panda", 60));
		Assert.True(inventory.BuyItem("helm_panda", 50));
		Assert.Equal(0u, inventory.GetWallet());
		Assert.Equal(0u, inventory.GetWalletZuan());
		Assert.False(inventory.GetEquipped("helm_panda"));
		Assert.True(inventory.GetOwnedItems().ContainsKey("helm_panda"));
		// The field is static, so it is cleared to keep this choice from reaching other tests.
		UIStoremanager_sc.icoinname = null;
	}

	[Fact]
	public void TheMaskStaysUnderTheTopDialogUntilTheLastCloses()
	{
		FreshDevice();
		WindowManager windows = null;
		UIDialogBox first = null, second = null;
		EngineHost.Build(() =>
		{
			windows = Make<WindowManager>("Window Manager");
			windows.mask = Make<UIPanel>("Mask");
			first = Make<UIDialogBox>("First");
			first.gameObject.AddComponent<UIPanel>();
			second = Make<UIDialogBox>("Second");
			second.gameObject.AddComponent<UIPanel>();
		});
		windows.ShowDialog(first);
		windows.ShowDialog(second);
		// The mask sits between the two dialogs, so only the top dialog stays above it.
		Assert.True(first.GetComponent<UIPanel>().depth < windows.mask.depth && windows.mask.depth < second.GetComponent<UIPanel>().depth);

		second.Accept(0);
		Assert.False(second.gameObject.activeSelf);
		// When the top dialog closes, the mask drops back under the remaining dialog rather than
		// hiding.
		Assert.True(windows.mask.depth < first.GetComponent<UIPanel>().depth);
		Assert.True(windows.mask.gameObject.activeSelf);
		first.Cancel();
		Assert.False(windows.mask.gameObject.activeSelf);
	}
}

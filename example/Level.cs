// The builders of the level scenes, as a level scene holds its objects: the Game Root (HUD, checkpoints,
// swipes), the camera, the knight, and the level root with four track segments (floor and trigger
// each) and what lies on them. EasyBounce has coins, a checkpoint, spikes, an enemy, a coin up high,
// the boss and the end; Tutorial teaches the jump before the spikes; a tournament stage has a
// pinata, a checkpoint, spikes and the end. x runs along the track, the floor's
// top is at y 0. The player's swipes and keys are delivered as the engine hands them on.
using UnityEngine;

public static class Level
{
	static GameObject hud, shot, revive, levelRevive, packs, befriend, results, coin, sparkle, pool, pinata;

	/// <summary>The tournament's stage scenes, as TournamentManager.levels names them.</summary>
	public static readonly string[] Stages = { "Tournament1", "Tournament2", "Tournament3" };

	public static void Register()
	{
		EngineHost.RegisterScene("EasyBounce", EasyBounce);
		EngineHost.RegisterScene("Tutorial", Tutorial);
		foreach (string stage in Stages) EngineHost.RegisterScene(stage, Stage);
	}

	/// <summary>A line of the start's input that is a swipe ("swipe dx dy", in pixels) or a key by its full name ("key right", "key joystick button 3"); false for any other line.</summary>
	public static bool Deliver(string line)
	{
		string[] words = line.Split(' ');
		if (words[0] == "swipe" && words.Length == 3)
		{
			Swipe(float.Parse(words[1]), float.Parse(words[2]));
		}
		else if (words[0] == "key" && words.Length >= 2)
		{
			Key(line.Substring(4).Trim());
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>A finger put down mid-screen, moved by (dx, dy) pixels and lifted, a frame each.</summary>
	public static void Swipe(float dx, float dy)
	{
		Finger(0, 0, true);
		Finger(dx, dy, true);
		Finger(dx, dy, true);
		Finger(dx, dy, false);
	}

	static void Finger(float dx, float dy, bool down)
	{
		Input.mousePosition = new Vector3(Screen.width / 2 + dx, Screen.height / 2 + dy, 0);
		Input.Feed(new string[0], down);
		EngineHost.Frame();
	}

	/// <summary>A key pressed for a frame, and the frame after it.</summary>
	public static void Key(string key)
	{
		Input.Feed(new[] { key }, false);
		EngineHost.Frames(2);
	}

	public static void EasyBounce()
	{
		Transform level = Track(true);
		Coin(level, 4, 0.5f);
		Coin(level, 5, 0.5f).AddComponent<DisableInTournamentMode>();
		Box<LevelCheckpoint>("Checkpoint", level, 8, 0.5f, true);
		Box<BoxCollider>("Spikes", level, 12, 0.5f, false).tag = "Hazard";
		Enemy bat = Box<Enemy>("Bat", level, 20, 0.5f, false);
		bat.tag = "Hazard";
		bat.gameObject.AddComponent<Rigidbody>().useGravity = false;
		Coin(level, 30, 3);
		TrackBoss boss = Box<TrackBoss>("Boss", level, 45, 3, false);
		boss.projectile = Make.Prefab(ref shot, Shot);
		boss.spawnPoint = Make.Obj("Mouth", boss).transform;
		boss.spawnPoint.position = new Vector3(43, 2, 0);
		boss.range = 10;
		boss.timeBetweenShots = 3;
		boss.health = 1;
		Box<LevelEnd>("End", level, 52, 0.5f, true).gameObject.AddComponent<TriggerAchievement>().achievementName = "LevelPassed";
	}

	public static void Tutorial()
	{
		Transform level = Track(false);
		TutorialController jump = Box<TutorialController>("1Jump", level, 6, 0.5f, true);
		jump.gameObject.layer = (int)Constants.Layers.SolidToPlayerTriggerTouch;
		jump.snapPosition = Make.Obj("Snap", jump).transform;
		jump.snapPosition.position = new Vector3(6, 0.5f, 0);
		jump.minimumDisplayTime = 0.5f;
		jump.cameraRollInDistance = 2;
		Box<BoxCollider>("Spikes", level, 9, 0.5f, false).tag = "Hazard";
		Box<LevelEnd>("End", level, 16, 0.5f, true).gameObject.AddComponent<TriggerAchievement>().achievementName = "LevelPassed";
	}

	public static void Stage()
	{
		Transform level = Track(true);
		Coin(level, 4, 0.5f).AddComponent<DisableInTournamentMode>();
		Box<LevelCheckpoint>("Checkpoint", level, 8, 0.5f, true);
		Box<BoxCollider>("Spikes", level, 12, 0.5f, false).tag = "Hazard";
		Box<LevelEnd>("End", level, 16, 0.5f, true);
	}

	/// <summary>What every level holds; the knight has all its moves, or (in the tutorial) none yet. Returns the level root.</summary>
	static Transform Track(bool moves)
	{
		GameObject gameRoot = Make.Obj("Game Root");
		gameRoot.AddComponent<UIRoot>();
		GameFlowController flow = gameRoot.AddComponent<GameFlowController>();
		flow.hudPrefab = Make.Prefab(ref hud, Hud);
		flow.reviveOfferPrefab = Make.Prefab(ref revive, ReviveOffer);
		flow.levelReviveOfferPrefab = Make.Prefab(ref levelRevive, () => Screens.Stamina("UI Tournament Continue Screen tili 1"));
		flow.packOfferPrefab = Make.Prefab(ref packs, PackOffer);
		flow.befriendOfferPrefab = Make.Prefab(ref befriend, BefriendOffer);
		gameRoot.AddComponent<CheckpointRegistry>();
		SwipeInput swipes = gameRoot.AddComponent<SwipeInput>();
		swipes.minimumLengthInches = 0.2f;
		swipes.maximumDuration = 0.5f;
		swipes.maximumAngleError = 45;
		GameObject black = Make.Obj("Black", gameRoot.transform);
		black.SetActive(false);

		GameObject knight = Make.Obj("RunningKnight");
		knight.tag = "Player";
		knight.layer = 18;
		knight.transform.position = new Vector3(0, 0.5f, 0);
		knight.AddComponent<Rigidbody>();
		knight.AddComponent<BoxCollider>();
		knight.AddComponent<Animation>();
		KnightInventory inventory = knight.AddComponent<KnightInventory>();
		inventory.JumpAllowed = inventory.AttackAllowed = inventory.ShieldAllowed = inventory.SlideAllowed = moves;
		inventory.actionSFX = Sound(knight);
		KnightMotion motion = knight.AddComponent<KnightMotion>();
		motion.runSpeed = 4;
		motion.jumpSpeed = 6;
		motion.actionTime = 0.5f;
		motion.sword = Weapon("Sword", knight);
		motion.shield = Weapon("Shield", knight);
		knight.AddComponent<KnightAnimation>();

		Camera camera = Make.Add<Camera>("Main Camera");
		camera.tag = "MainCamera";
		FollowCameraScript follow = camera.gameObject.AddComponent<FollowCameraScript>();
		follow.target = knight.transform;
		follow.offset = new Vector3(0, 2, -10);
		CameraTransitionController transition = camera.gameObject.AddComponent<CameraTransitionController>();
		transition.black = black;
		transition.duration = 0.3f;

		TrackObjectives objectives = Make.Add<TrackObjectives>("Level");
		objectives.tag = "LevelRoot";
		objectives.rainSFX = Sound(objectives.gameObject);
		objectives.tournamentSpecials = new[] { Make.Prefab(ref pinata, Pinata) };
		objectives.tournamentCoinPoolPrefab = objectives.tournamentFXPoolPrefab = Make.Prefab(ref pool, Pool);
		TrackManager track = objectives.gameObject.AddComponent<TrackManager>();
		track.tracks = new GameObject[4];
		track.trackOffset = new Vector3(80, 0, 0);
		for (int i = 0; i < track.tracks.Length; i++)
		{
			BoxCollider floor = Make.Add<BoxCollider>("Segment " + i, objectives);
			floor.gameObject.layer = (int)Constants.Layers.SolidToPlayer;
			floor.transform.position = new Vector3(5 + 20 * i, -0.5f, 0);
			floor.size = new Vector3(20, 1, 1);
			TrackTrigger trigger = Box<TrackTrigger>("Trigger", floor.transform, 20 * i - 5, 0.5f, true);
			trigger.trackID = i;
			trigger.trackManager = track;
			track.tracks[i] = floor.gameObject;
		}
		return objectives.transform;
	}

	/// <summary>A box one unit wide on the track at x, its middle at height y; a trigger or solid. A trigger reaches 10 units up from the floor.</summary>
	static T Box<T>(string name, Transform parent, float x, float y, bool trigger) where T : Component
	{
		GameObject go = Make.Obj(name, parent);
		go.transform.position = new Vector3(x, y, 0);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		if (trigger)
		{
			box.center = new Vector3(0, 5 - y, 0);
			box.size = new Vector3(1, 10, 1);
		}
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	static GameObject Coin(Transform parent, float x, float y)
	{
		GameObject go = Make.Obj("Coin", parent);
		go.transform.position = new Vector3(x, y, 0);
		CoinParts(go);
		return go;
	}

	/// <summary>A coin: a still body that a touch of the knight (layer 18) or its weapons (17) collects.</summary>
	static void CoinParts(GameObject go)
	{
		go.tag = "Coin";
		go.transform.localScale = Vector3.one * 0.5f;
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<BoxCollider>().isTrigger = true;
		go.AddComponent<GravityCollectible>().collectionSFX = Sound(go);
	}

	/// <summary>A sound with no clips: nothing is heard here.</summary>
	static AudioSet Sound(GameObject go)
	{
		AudioSet sound = go.AddComponent<AudioSet>();
		sound.m_clips = new AudioClip[0];
		return sound;
	}

	/// <summary>The knight's sword or shield: a box on layer 17 ahead of it, a body of its own, shown while in use.</summary>
	static GameObject Weapon(string name, GameObject knight)
	{
		GameObject go = Make.Obj(name, knight.transform);
		go.layer = 17;
		go.transform.localPosition = new Vector3(1, 0, 0);
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<BoxCollider>().isTrigger = true;
		go.SetActive(false);
		return go;
	}

	/// <summary>The in-level HUD: objective, count, countdown, strike banner, move buttons and tutorial prompt.</summary>
	static GameObject Hud()
	{
		HUDManager manager = Make.Add<HUDManager>("UI Base Game");
		manager.objectiveSprite = Make.Add<UISprite>("Objective", manager);
		manager.collectedLabel = Make.Add<UILabel>("Collected", manager);
		manager.countdownLabel = Make.Add<UILabel>("Countdown", manager);
		manager.strikeBanner = Make.Obj("Strike", manager);
		manager.strikeBanner.SetActive(false);
		HUDButtonParams buttons = Make.Add<HUDButtonParams>("Buttons", manager);
		buttons.jumpButtonRoot = Button("Jump", buttons);
		buttons.swordButtonRoot = Button("Sword", buttons);
		buttons.shieldButtonRoot = Button("Shield", buttons);
		buttons.downButtonRoot = Button("Down", buttons);
		buttons.oneKeyButtonRoot = Button("OneKey", buttons);
		Button("OneKeyOk", buttons.oneKeyButtonRoot.transform).AddComponent<UIbutton_sc>();
		manager.buttons = buttons;
		manager.tutorial = Make.Add<HUDTutorial>("Tutorial", manager);
		manager.tutorial.promptLabel = Make.Add<UILabel>("Prompt", manager.tutorial);
		manager.tutorial.gameObject.SetActive(false);
		BarStation bar = Make.Add<BarStation>("Bar", manager);
		bar.head = Make.Obj("Head", bar).transform;
		bar.station = Make.Obj("Station");
		Make.Obj("station1", bar.station.transform).SetActive(false);
		bar.station.transform.parent = manager.transform;
		bar.station.SetActive(false);
		bar.FHtipsobj = Make.Add<UISprite>("Revives", bar).gameObject;
		Make.Label("Label", bar.FHtipsobj.transform);
		return manager.gameObject;
	}

	static GameObject Button(string name, Component parent)
	{
		GameObject go = Make.Obj(name, parent);
		go.AddComponent<BoxCollider>();
		go.AddComponent<UISprite>().spriteName = "button_" + name;
		return go;
	}

	/// <summary>The boss's shot: a hazard with a body of its own.</summary>
	static GameObject Shot()
	{
		TrackBossProjectileHazard shot = Make.Add<TrackBossProjectileHazard>("Boss Shot");
		shot.tag = "Hazard";
		shot.transform.localScale = Vector3.one * 0.5f;
		shot.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		shot.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		shot.velocity = 0.5f;
		shot.maxVelocityVariance = 1;
		shot.deflectionSpeedIncrease = 1.5f;
		shot.scatterObjects = new GameObject[0];
		shot.shakeMagnitude = 0.2f;
		shot.shakeJitterDuration = 0.3f;
		return shot.gameObject;
	}

	/// <summary>The tournament's offer to revive for crystals, over the level, or to end the run.</summary>
	static GameObject ReviveOffer()
	{
		TournamentContinueDialog box = Make.Add<TournamentContinueDialog>("UI Tournament Continue Screen");
		box.gameObject.AddComponent<UIPanel>();
		Make.Button<UIbutton_sc>("AcceptButtontmd", box);
		UIDialogBoxButton end = Make.Button<UIDialogBoxButton>("EndTournament", box);
		end.dialogBox = box;
		end.action = UIDialogBoxButton.Action.Cancel;
		return box.gameObject;
	}

	/// <summary>The packs offered at a level's 4th, 8th and 12th death: buy the one shown, or go on without.</summary>
	static GameObject PackOffer()
	{
		UItaochuangScreen_showPVE box = Make.Add<UItaochuangScreen_showPVE>("UI Taozhuang PVE");
		box.gameObject.AddComponent<UIPanel>();
		box.ItemSprite = Make.Add<UISprite>("Pack", box);
		box.buttonYongyou = OfferButton("Buy", box, 3);
		OfferButton("Close", box, 0);
		return box.gameObject;
	}

	/// <summary>At a level's end, the helper who is not a friend yet, with four of the helper's items, to befriend.</summary>
	static GameObject BefriendOffer()
	{
		HPshenqingScreenManager box = Make.Add<HPshenqingScreenManager>("UI ShenQingFHScreen ");
		box.gameObject.AddComponent<UIPanel>();
		box.titleLabel = Make.Label("Title", box);
		box.playername = Make.Label("Name", box);
		box.descriptionLabel = Make.Label("Description", box, "加为好友吗？");
		box.playertouxiang = Make.Add<UISprite>("Avatar", box);
		for (int i = 0; i < 4; i++)
		{
			box.itemObjframe[i] = Make.Button<ShowitemFH>("ZBdes", box).gameObject;
			box.itemObjframe[i].AddComponent<UIbutton_sc>();
			box.itemIcon[i] = box.itemObjframe[i].AddComponent<UISprite>();
			box.itemIcon1[i] = Make.Add<UISprite>("Icon", box.itemObjframe[i].transform);
		}
		OfferButton("querenshengqing", box, 0).AddComponent<UIbutton_sc>();
		OfferButton("cancelshenqing", box, 1).AddComponent<UIbutton_sc>();
		return box.gameObject;
	}

	static GameObject OfferButton(string name, UIDialogBox box, int value)
	{
		UIDialogBoxButton button = Make.Button<UIDialogBoxButton>(name, box);
		button.dialogBox = box;
		button.acceptValue = value;
		return button.gameObject;
	}

	/// <summary>The results: the objective's crest and text, the coins' crest, the coins and the grade.</summary>
	public static GameObject Results()
	{
		return Make.Prefab(ref results, () =>
		{
			ResultsScreen screen = Make.Add<ResultsScreen>("UI Results");
			screen.gameObject.AddComponent<UIPanel>();
			screen.objectiveSprite = Make.Add<UISprite>("Objective", screen);
			screen.objectiveLabel = Make.Add<UILabel>("Label", screen.objectiveSprite);
			screen.coinsSprite = Make.Add<UISprite>("Coins Crest", screen);
			screen.coinsLabel = Make.Add<UILabel>("Coins", screen);
			screen.gradeSprite = Make.Add<UISprite>("Grade", screen);
			screen.countTime = 0.5f;
			return screen.gameObject;
		});
	}

	/// <summary>The tournament's special in place of a coin: a pinata of three coins.</summary>
	static GameObject Pinata()
	{
		CoinPinata special = Make.Add<CoinPinata>("Pinata");
		special.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		special.prefab = Make.Prefab(ref coin, () => { GameObject go = Make.Obj("Coin"); CoinParts(go); return go; });
		special.prefabFX = Make.Prefab(ref sparkle, () => Make.Obj("Sparkle"));
		special.coins = 3;
		return special.gameObject;
	}

	static GameObject Pool()
	{
		ObjectPool objects = Make.Add<ObjectPool>("Pool");
		objects.maxAllocations = 3;
		return objects.gameObject;
	}
}

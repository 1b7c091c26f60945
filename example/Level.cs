// The builders of the level scenes, as a level scene holds its objects: the Game Root (HUD, checkpoints,
// swipes), the camera, the knight, and the level root with four track segments (floor and trigger
// each) and what lies on them. EasyBounce has coins, a checkpoint, spikes, an enemy, a coin up high,
// the boss and the end, a red coin for its second objective, and on a first playthrough the prompts
// that teach the jump, the sword, the slide and the shield; GoingUp has a gate, a guillotine, a diving
// bat, an arrow trap, a rolling rock and a pounding boss; a tournament stage has a pinata, a
// checkpoint, spikes and the end. x runs along the track, the floor's top is at y 0. The player's swipes and keys are delivered as the engine hands them on.
using UnityEngine;

public static class Level
{
	static GameObject hud, shot, revive, levelRevive, packs, befriend, results, coin, sparkle, pool, pinata, key, arrow, station;

	/// <summary>The tournament's stage scenes, as TournamentManager.levels names them.</summary>
	public static readonly string[] Stages = { "Tournament1", "Tournament2", "Tournament3" };

	public static void Register()
	{
		EngineHost.RegisterScene("EasyBounce", EasyBounce);
		EngineHost.RegisterScene("GoingUp", GoingUp);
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
		Transform level = Track();
		Coin(level, 4, 0.5f);
		Coin(level, 5, 0.5f).AddComponent<DisableInTournamentMode>();
		LevelCheckpoint checkpoint = Box<LevelCheckpoint>("Checkpoint", level, 8, 0.5f, true);
		checkpoint.spawnWindupKeyPosition = Make.Obj("Key Spot", checkpoint);
		checkpoint.spawnWindupKeyPosition.transform.position = new Vector3(8, 1, 0);
		Prompt(TutorialController.Topic.Jump, level, 9);
		Box<BoxCollider>("Spikes", level, 12, 0.5f, false).tag = "Hazard";
		Prompt(TutorialController.Topic.Sword, level, 17);
		Enemy bat = Box<Enemy>("Bat", level, 20, 0.5f, false);
		bat.tag = "Hazard";
		bat.gameObject.AddComponent<Rigidbody>().useGravity = false;
		Coin(level, 22, 0.5f).tag = "RedCoin";
		Prompt(TutorialController.Topic.Slide, level, 25);
		Coin(level, 30, 2.8f);
		Prompt(TutorialController.Topic.Shield, level, 34);
		TrackBoss boss = Box<TrackBoss>("Boss", level, 45, 3, false);
		boss.projectile = Make.Prefab(ref shot, Shot);
		boss.spawnPoint = Make.Obj("Mouth", boss).transform;
		boss.spawnPoint.position = new Vector3(43, 2, 0);
		boss.range = 10;
		boss.timeBetweenShots = 3;
		boss.health = 1;
		Box<LevelEnd>("End", level, 52, 0.5f, true).gameObject.AddComponent<TriggerAchievement>().achievementName = "LevelPassed";
	}

	/// <summary>The second level: a lever that lifts the gate, a guillotine that rises, a bat that dives at the knight, an
	/// arrow trap, a rock that rolls down until it shakes the camera, and a boss whose fists pound; a checkpoint for each
	/// of the HUD's three stations.</summary>
	public static void GoingUp()
	{
		Transform level = Track();
		Coin(level, 3, 0.5f);
		GameObject gate = Box<BoxCollider>("Gate", level, 10, 0.5f, false).gameObject;
		gate.tag = "Hazard";
		TriggerTweenOnCollision lever = Box<TriggerTweenOnCollision>("Lever", level, 5, 0.5f, true);
		lever.tween = new UITweener[] { Tween(gate, new Vector3(10, 3, 0), 0.5f, false) };
		lever.soundFX = Sound(lever.gameObject);
		// The second sits where the line that lights its station, or a restart there, leaves the knight one line of the
		// start's input short of the rock, and a jump on that line clears it.
		for (int i = 0; i < 3; i++) Box<LevelCheckpoint>("Checkpoint", level, new[] { 8, 39, 52 }[i], 0.5f, true);

		GuillotineHazard guillotine = Make.Add<GuillotineHazard>("Guillotine", level);
		guillotine.transform.position = new Vector3(13, 0, 0);
		guillotine.height = GuillotineHazard.Height.Upper;
		guillotine.highYPos = 3;
		guillotine.lowYPos = 0.5f;
		GameObject blade = Box<BoxCollider>("Blade", guillotine.transform, 13, 0.5f, false).gameObject;
		blade.tag = "Hazard";
		Tween(blade, new Vector3(0, 0.5f, 0), 1, true);

		BatDropperAndSpitter dropper = Make.Add<BatDropperAndSpitter>("Bat Roost", level);
		dropper.myState = BatDropperAndSpitter.State.dropAttack;
		Enemy bat = Box<Enemy>("Bat", dropper.transform, 33, 2.2f, false);
		bat.tag = "Hazard";
		bat.runSpeed = 2;
		bat.gameObject.AddComponent<Rigidbody>().useGravity = false;
		dropper.bat = bat.gameObject;
		dropper.droppingHazard = Box<BoxCollider>("Drip", dropper.transform, 33, 0.5f, false).gameObject;
		dropper.droppingHazard.tag = "Hazard";
		dropper.triggerForAttack = Box<TriggerEnemyJump>("Dive", dropper.transform, 22, 2.2f, false).gameObject;
		dropper.triggerForAttack.GetComponent<BoxCollider>().isTrigger = true;
		dropper.triggerForAttack.GetComponent<TriggerEnemyJump>().jumpForce = new Vector3(0, -2, 0);

		ProjectileShooter trap = Box<ProjectileShooter>("Arrow Trap", level, 26, 0.5f, true);
		trap.gameObject.layer = (int)Constants.Layers.SolidToPlayerTriggerTouch;
		trap.projectile = Make.Prefab(ref arrow, Arrow);
		trap.spawnPoint = Make.Obj("Slit", trap).transform;
		trap.spawnPoint.position = new Vector3(33, 1, 0);
		trap.objectToHide = Make.Obj("Loaded Arrow", trap.spawnPoint);
		trap.launchSFX = Sound(trap.gameObject);

		GameObject rock = Make.Obj("Rock", level);
		rock.transform.position = new Vector3(50, 0.5f, 0);
		rock.AddComponent<RollingRock>();
		rock.AddComponent<Rigidbody>().useGravity = false;
		rock.rigidbody.velocity = new Vector3(-3, 0, 0);
		Box<BoxCollider>("Stone", rock.transform, 50, 0.5f, false).tag = "Hazard";
		TriggerCameraShake bottom = Box<TriggerCameraShake>("Rock Stop", level, 42, 0.5f, true);
		bottom.stopRolling = true;
		bottom.sfxSet = Sound(bottom.gameObject);
		Shaker(bottom.gameObject);

		Boss boss = Make.Add<Boss>("Boss", level);
		boss.transform.position = new Vector3(60, 4, 0);
		Animation fists = boss.headAnimator = boss.leftHandAnimator = boss.rightHandAnimator = boss.gameObject.AddComponent<Animation>();
		fists.clips = new[] { boss.leftHandSmash = Clip("LeftSmash", "leftImpact"), boss.rightHandSmash = Clip("RightSmash", "rightImpact"),
			boss.leftHandSwipe = Clip("LeftSwipe", null), boss.rightHandBigSmash = Clip("RightBigSmash", "rightBigImpact") };
		Make.Obj("Head", boss);
		Make.Obj("Left Hand", boss);
		Box<BoxCollider>("Right Hand", boss.transform, 58, 3, false);
		boss.minIdleTime = 1;
		boss.maxIdleTime = 2;
		boss.attackCameraShake = Shaker(boss.gameObject);
		Box<LevelEnd>("End", level, 66, 0.5f, true).gameObject.AddComponent<TriggerAchievement>().achievementName = "LevelPassed";
	}

	/// <summary>A tween of the object's place to "to", playing from the level's start or waiting to be started.</summary>
	static TweenPosition Tween(GameObject go, Vector3 to, float duration, bool playing)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = to;
		tween.duration = duration;
		tween.enabled = playing;
		return tween;
	}

	static CameraShaker Shaker(GameObject go)
	{
		CameraShaker shaker = go.AddComponent<CameraShaker>();
		shaker.magnitude = 0.3f;
		shaker.duration = 0.5f;
		return shaker;
	}

	/// <summary>A clip of the boss, half a second long, that calls the boss back at its middle with the impact named.</summary>
	static AnimationClip Clip(string name, string impact)
	{
		AnimationClip clip = new AnimationClip { name = name, length = 0.5f };
		if (impact != null) clip.events = new[] { new AnimationEvent { time = 0.25f, functionName = "EventReceived", stringParameter = impact } };
		return clip;
	}

	/// <summary>The arrow trap's arrow: a hazard flying at the knight, gone on the first thing it meets.</summary>
	static GameObject Arrow()
	{
		ProjectileControl shot = Make.Add<ProjectileControl>("Arrow");
		shot.tag = "Hazard";
		shot.transform.localScale = Vector3.one * 0.5f;
		shot.gameObject.AddComponent<Rigidbody>().useGravity = false;
		shot.rigidbody.velocity = new Vector3(-6, 0, 0);
		shot.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		shot.dieAfterDelay = 3;
		return shot.gameObject;
	}

	/// <summary>A prompt of the first playthrough that stops the knight on the floor where it meets it, before x, until the player makes the move it teaches.</summary>
	static void Prompt(TutorialController.Topic topic, Transform level, float x)
	{
		TutorialController prompt = Box<TutorialController>("1" + topic, level, x, 0.5f, true);
		prompt.tag = "FirstPlaythrough";
		prompt.gameObject.layer = (int)Constants.Layers.SolidToPlayerTriggerTouch;
		prompt.popupTopic = topic;
		prompt.snapPosition = Make.Obj("Snap", prompt).transform;
		prompt.snapPosition.position = new Vector3(x - 0.5f, 0.5f, 0);
		prompt.minimumDisplayTime = 0.5f;
		prompt.cameraRollInDistance = 2;
	}

	public static void Stage()
	{
		Transform level = Track();
		Box<LevelCheckpoint>("Checkpoint", level, 8, 0.5f, true);
		Coin(level, 10, 0.5f).AddComponent<DisableInTournamentMode>();
		Box<BoxCollider>("Spikes", level, 12, 0.5f, false).tag = "Hazard";
		Box<LevelEnd>("End", level, 16, 0.5f, true);
	}

	/// <summary>What every level holds. Returns the level root.</summary>
	static Transform Track()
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
		inventory.JumpAllowed = inventory.AttackAllowed = inventory.ShieldAllowed = inventory.SlideAllowed = true;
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
		objectives.windUpKeyPrefab = Make.Prefab(ref key, () => Make.Obj("Windup Key"));
		objectives.sfxMinTimeBetween = 2;
		objectives.sfxMaxTimeBetween = 4;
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
			// Two segments past its own floor's start, so a segment moves on only once the knight is 40 past its end and
			// no checkpoint behind the knight loses its floor.
			TrackTrigger trigger = Box<TrackTrigger>("Trigger", floor.transform, 20 * i + 35, 0.5f, true);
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

	/// <summary>The in-level HUD: objective, count, countdown, strike banner, move buttons, tutorial prompt, and the bar of the
	/// level's stations (lit at each checkpoint) with the revives left.</summary>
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
		BarStation bar = Make.Add<BarStation>("Stations", manager);
		bar.head = Make.Add<UISprite>("Head", bar).transform;
		bar.station = Make.Prefab(ref station, () => { GameObject go = Make.Obj("Station"); Make.Obj("station1", go.transform).SetActive(false); return go; });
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

	/// <summary>The results: the objective's crest and text, the coins' crest, the coins and the grade; on to the next level or to the level select.</summary>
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
			Make.Button<GoToNextLevelButton>("Next Button", screen);
			Make.Button<GoToLevelButton>("Level Select Button", screen).namedLevel = GoToLevelButton.NamedLevel.LevelSelect;
			return screen.gameObject;
		});
	}

	/// <summary>The tournament's special in place of a coin: a pinata of three coins that seek the knight.</summary>
	static GameObject Pinata()
	{
		CoinPinata special = Make.Add<CoinPinata>("Pinata");
		special.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		special.prefab = Make.Prefab(ref coin, () => { GameObject go = Make.Obj("Coin"); CoinParts(go); go.AddComponent<TargetSeeker>().seekTime = 0.2f; return go; });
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

// The builders of the screens' scenes (level select, store, player show), of the main menu's buttons
// and of the prefabs that the managers, the main menu and these screens spawn.
using System.Linq;
using UnityEngine;
using static Make;

/// <summary>
/// Builds the screen scenes, the main menu's buttons and the prefabs that the managers, menu and
/// dialogs spawn. Each prefab goes through Make.Prefab with one of the fields below as its cache,
/// so its builder runs once until the engine drops its prefabs.
/// </summary>
public static class Screens
{
	/// <summary>
	/// Each field caches one prefab. Some are shared by several builders and so hand out the same
	/// object: shop is used by Managers, Menu, Stamina and GetMore, and profile by Managers and
	/// Playershow.
	/// </summary>
	static GameObject confirm, locked, playerShow, profile, rename, icons, levelStart, levelReady, stamina, shop, suits, weekCard,
		more, credits, help, controller, unlock, store, armoryItem, strengthen, moreCoins, moreCrystals, frames, oneKey, tutorial4_2, tooFewTries,
		info, restoring, freeOffers, notice, achievementHud, objectiveTip;

	/// <summary>
	/// GameStart.RegisterScenes calls this. These names are the ones that GoToLevelButton targets
	/// and loads are asked for.
	/// </summary>
	public static void Register()
	{
		EngineHost.RegisterScene("LevelSelect", LevelSelect);
		EngineHost.RegisterScene("Store", Store);
		EngineHost.RegisterScene("Playershow", Playershow);
	}

	/// <summary>The managers' part for the screens: the prefabs they spawn and the tables they hold.</summary>
	public static void Managers(Load1 managers)
	{
		// The lookups here find components that Scenes.Startup has already added under managers
		// (test, Register, UIManager, GameProgression). It calls this method only after adding
		// them, so moving the call earlier would make each lookup return null.
		test tests = managers.GetComponentInChildren<test>();
		// Range(0, 11) yields head0 through head10, which is eleven avatar sprite names.
		tests.touxiangSpriteName = Enumerable.Range(0, 11).Select(i => "head" + i).ToArray();
		tests.randomusernameXing = new[] { "赵", "钱", "孙", "李" };
		tests.randomusername = new[] { "小龙", "飞云", "长风" };
		tests.shopScreen = Make.Prefab(ref shop, Shop);
		tests.taozhuangScreen = Make.Prefab(ref suits, Suits);
		// The lambda is needed because Stamina has an optional parameter. A method group with one
		// does not convert to Func<GameObject>.
		tests.tilisetScreen = Make.Prefab(ref stamina, () => Stamina());
		// PlayerShow does its own caching, so it needs no Make.Prefab wrapper here.
		tests.playerShow = PlayerShow();
		tests.Tishiscreen_onekey = Make.Prefab(ref oneKey, OneKey);
		// This uses the same cache as the Info button in the Playershow scene, so both open one
		// profile prefab.
		managers.GetComponentInChildren<Register>().Userinfo_ = Make.Prefab(ref profile, Profile);
		UIManager ui = managers.GetComponentInChildren<UIManager>();
		// Confirm caches in the confirm field, so StoreScreen's confirmationPrefab later gets this
		// same object.
		ui.confirmBoxPrefab = Confirm();
		ui.levelSelectUI = Make.Prefab(ref levelStart, LevelStart);
		ui.levelReadyPrefab = Make.Prefab(ref levelReady, LevelReady);
		// The level order is given by scene name, and each name must match a scene that
		// Level.Register registers.
		managers.GetComponentInChildren<GameProgression>().levels = new[] { "EasyBounce", "GoingUp" };
		// Eight items, one for each call. Item uses the name as the sprite, prefixes it with
		// "des_" for the description, and marks each one for the store.
		Make.Add<ItemDatabase>("ItemDatabase", managers).itemList = new[] { Item("helm_feathered", ItemDatabase.AttachPoint.Head),
			Item("body_tunic", ItemDatabase.AttachPoint.Body), Item("weapon_sword", ItemDatabase.AttachPoint.Weapon), Item("shield_wood", ItemDatabase.AttachPoint.Shield),
			Item("trail_dust", ItemDatabase.AttachPoint.Trail), Item("weapon_butterflyNet", ItemDatabase.AttachPoint.Weapon), Item("shield_pacifism", ItemDatabase.AttachPoint.Shield),
			Item("helm_roll_kills_enemies", ItemDatabase.AttachPoint.Head) };
		// There is a single raven tip, tied to level index 1.
		Make.Add<RavenDatabase>("RavenDatabase", managers).ravens = new[] { new RavenDatabase.RavenInfo { text = "举盾可以挡住飞来的东西。", levelIndex = 1 } };
		TutorialGameObject guide = Make.Add<TutorialGameObject>("TutorialGameObject", managers);
		guide.m_Tutorial_WeiJieSuo = Make.Prefab(ref locked, Locked);
		guide.m_Tutorial_4_2 = Make.Prefab(ref tutorial4_2, () => Make.Obj("UI Tutorial 4_2"));
		// This is a DieAfterTime with a lifeTime of 2, built inside the lambda because its field
		// is set before the object is returned.
		guide.m_CiShuBuZu = Make.Prefab(ref tooFewTries, () => { DieAfterTime popup = Make.Add<DieAfterTime>("UI Tutorial CiShuBuZu"); popup.lifeTime = 2; return popup.gameObject; });
		guide.m_Tutorial_selObj = Make.Prefab(ref objectiveTip, ObjectiveTip);
		// Range(3, 10) yields SKU types 3 to 12 with identifiers sku3 to sku12. Shop later uses
		// types 3 to 10 from this set.
		Make.Add<PurchaseManager>("PurchaseManager", managers).skus = Enumerable.Range(3, 10)
			.Select(i => new PurchaseManager.SKU { skuType = (PurchaseManager.SKUType)i, identifier = "sku" + i }).ToArray();
		Make.Add<AndroidAPP>("AndroidAPP", managers);
		Make.Add<BillingManager>("BillingManager", managers);
		Make.Add<AchievementUnlocker>("AchievementUnlocker", managers).achievements = new[] {
			new AchievementUnlocker.Achievement { name = "LevelPassed", title = "record2", icon = "icon_level" },
			new AchievementUnlocker.Achievement { name = "ArmorCollector", title = "record3", icon = "icon_armor", armorTypes = 5 } };
		ui.achievementHUD = Make.Prefab(ref achievementHud, AchievementHud);
	}

	/// <summary>The main menu's buttons.</summary>
	public static void Menu(UIMainMenu menu)
	{
		// The parent is the "Play Button" object that Scenes.Title made. It gets a collider here
		// because a tap needs one, and GameStart.Tap returns false without it.
		menu.playLabel.transform.parent.gameObject.AddComponent<BoxCollider>();
		menu.playLabel.transform.parent.gameObject.AddComponent<GoToLevelButton>().namedLevel = GoToLevelButton.NamedLevel.LevelSelect;
		Make.Button<GoToLevelButton>("Store Button", menu).namedLevel = GoToLevelButton.NamedLevel.Store;
		Make.Button<GoToLevelButton>("Profile Button", menu).namedLevel = GoToLevelButton.NamedLevel.Playershow;
		// unlockBox comes from Scenes.Title with no collider, so Opens adds one.
		Opens(menu.unlockBox, Make.Prefab(ref unlock, Unlock));
		Opens(Make.Obj("More Button", menu), Make.Prefab(ref more, More));
		// This is the same cached shop prefab that test.shopScreen holds.
		Opens(Make.Obj("Shop Button", menu), Make.Prefab(ref shop, Shop));
		Opens(Make.Obj("Week Card Button", menu), Make.Prefab(ref weekCard, WeekCard));
		menu.GameGonggao = Make.Prefab(ref notice, Notice);
		Make.Button<GooglePlaySignInButton>("Sign In Button", menu);
		Make.Button<QuitButton>("Quit Button", menu);
	}

	/// <summary>
	/// The level select scene is a UI root whose camera child holds a root with two buttons: the
	/// next level and back to Title.
	/// </summary>
	static void LevelSelect()
	{
		Transform camera = Root();
		camera.gameObject.AddComponent<UIRoot2dManager>();
		Transform root = Make.Obj("Level Select Root", camera).transform;
		Make.Button<GoToNextLevelButton>("Next Level", root);
		Make.Button<GoToLevelButton>("Back Button", root).namedLevel = GoToLevelButton.NamedLevel.Title;
	}

	/// <summary>The store's screen comes in as a copy of its prefab; the knight beside it wears what is equipped.</summary>
	static void Store()
	{
		// NGUITools.AddChild instantiates a copy of the cached store prefab under the camera. That
		// copy is what the scene shows, not the prefab itself.
		NGUITools.AddChild(Root().gameObject, Make.Prefab(ref store, StoreScreen));
		// The knight sits at the scene's top level, outside the UI root, so GameStart.Screen does
		// not print it.
		Make.Add<KnightInventory>("Knight");
	}

	static void Playershow()
	{
		// The back button's parent is the camera transform returned by Root. The lines below reuse
		// back.transform.parent so that their objects become its siblings.
		GameObject back = Make.Button<GoToPreviousLevelButton>("Back Arrow", Root()).gameObject;
		back.AddComponent<UIbutton_sc>();
		Opens(Make.Obj("Info Button", back.transform.parent), Make.Prefab(ref profile, Profile));
		Make.Add<playershowmanager>("playershowmanager", back.transform.parent).camerashow = Make.Obj("Knight Camera", back.transform.parent);
		Make.Button<UIbgMask>("UIbgMask", back.transform.parent).gameObject.AddComponent<UISprite>();
	}

	/// <summary>
	/// A new "UI Root (2D)" object holding UIRoot, with a child named "Camera" whose transform is
	/// returned. The UIRoot component is what makes GameStart.Screen print this tree.
	/// </summary>
	static Transform Root()
	{
		return Make.Obj("Camera", Make.Add<UIRoot>("UI Root (2D)")).transform;
	}

	static ItemDatabase.ItemInfo Item(string name, ItemDatabase.AttachPoint slot)
	{
		return new ItemDatabase.ItemInfo { name = name, spriteName = name, description = "des_" + name, attachInfo = new ItemDatabase.AttachInfo { attachPoint = slot, includeInStore = true } };
	}

	/// <summary>
	/// Every dialog built through this gets a UIPanel on its own object.
	/// </summary>
	static T Dialog<T>(string name) where T : UIDialogBox
	{
		T box = Make.Add<T>(name);
		box.gameObject.AddComponent<UIPanel>();
		return box;
	}

	/// <summary>A button that accepts the dialog with the value, or cancels it for a value below 0.</summary>
	static GameObject Button(string name, UIDialogBox box, int value, Component parent = null)
	{
		// The button goes under parent when one is given, otherwise under the box. For example,
		// Button("Close", box, -1) cancels, while Button("Buy", suit, 3) accepts with 3.
		UIDialogBoxButton button = Make.Button<UIDialogBoxButton>(name, parent ?? box);
		button.dialogBox = box;
		button.action = value < 0 ? UIDialogBoxButton.Action.Cancel : UIDialogBoxButton.Action.Accept;
		button.acceptValue = value;
		return button.gameObject;
	}

	/// <summary>A button that accepts the dialog with the value, a value below 0 too.</summary>
	static void Accepts(string name, UIDialogBox box, int value)
	{
		// The button is built with value 0 so its action is Accept, and then the value is
		// overwritten. So Accepts("Free Offers", shop, -1) accepts with -1 where Button would have
		// cancelled.
		Button(name, box, 0).GetComponent<UIDialogBoxButton>().acceptValue = value;
	}

	static void Opens(GameObject button, GameObject dialog)
	{
		// The check avoids a second collider on objects that already have one, such as the
		// profile's buttonobj entries.
		if (button.GetComponent<Collider>() == null) button.AddComponent<BoxCollider>();
		button.AddComponent<ShowDialogBoxButton_evdevan>().dialogPrefab = dialog;
	}

	/// <summary>
	/// This copies Level's private Sound: an AudioSet with an empty clip list.
	/// </summary>
	static AudioSet Sound(GameObject go)
	{
		AudioSet sound = go.AddComponent<AudioSet>();
		sound.m_clips = new AudioClip[0];
		return sound;
	}

	/// <summary>UIManager's dialog with one or two buttons.</summary>
	public static GameObject Confirm()
	{
		// The box is built only on a cache miss. UIManager.confirmBoxPrefab and
		// StoreManager.confirmationPrefab both receive this same object.
		return Make.Prefab(ref confirm, () =>
		{
			UIConfirmationBox box = Dialog<UIConfirmationBox>("UI Confirmation");
			box.descriptionLabel = Label("Description", box);
			box.title = Make.Obj("Title", box);
			box.titleLabel = Label("Label", box.title.transform);
			// Both buttons accept, with 0 and 1, so which one was pressed shows in the value and
			// not in the action.
			box.acceptButton1 = Button("AcceptButton", box, 0);
			box.acceptLabel = Label("Label", box.acceptButton1.transform);
			box.acceptButton2 = Button("AcceptButton2", box, 1);
			box.accept2Label = Label("Label", box.acceptButton2.transform);
			return box.gameObject;
		});
	}

	/// <summary>test.playerShow: the knight of the player show, a picture for each slot.</summary>
	public static GameObject PlayerShow()
	{
		return Make.Prefab(ref playerShow, () =>
		{
			GameObject show = Make.Obj("Player Show");
			// The loop covers each AttachPoint value from 0 up to, but not including, None. Each
			// gets a sprite named after its enum name; a slot numbered at or above None gets none.
			for (ItemDatabase.AttachPoint slot = 0; slot < ItemDatabase.AttachPoint.None; slot++)
				Make.Add<UISprite>(slot.ToString(), show.transform);
			return show;
		});
	}

	/// <summary>test.Tishiscreen_onekey: the one-key buy asked for with too few crystals; its accept buys all the same, and the server refuses.</summary>
	static GameObject OneKey()
	{
		UIConfirmationBox_onekey box = Dialog<UIConfirmationBox_onekey>("UI Confirmation_onekey");
		box.descriptionLabel = Label("Description", box);
		box.title = Make.Obj("Title", box);
		box.titleLabel = Label("Label", box.title.transform);
		// Despite its name, "CancelButton" accepts with value 1 rather than cancelling, as Button
		// does for any value of 0 or more.
		box.acceptButton1 = Button("AcceptButton_onekey", box, 0);
		box.acceptLabel = Label("Label", box.acceptButton1.transform);
		box.acceptButton2 = Button("CancelButton", box, 1);
		box.accept2Label = Label("Label", box.acceptButton2.transform);
		return box.gameObject;
	}

	/// <summary>TutorialGameObject.m_Tutorial_WeiJieSuo: a screen not open yet.</summary>
	static GameObject Locked()
	{
		UIDialogBox box = Dialog<UIDialogBox>("UI Tutorial WeiJieSuo");
		Label("Description", box, "通过新手关卡后开放");
		Button("AcceptButton", box, 0);
		return box.gameObject;
	}

	/// <summary>Register.Userinfo_: a player's profile; the player's own has the buttons to rename and change the avatar.</summary>
	static GameObject Profile()
	{
		UIfriendxinxiManager info = Dialog<UIfriendxinxiManager>("UI PlayerInfo");
		info.Touxiang = Make.Add<UISprite>("Icon", info);
		info.Touxiangframe = Make.Add<UISprite>("Frame", info);
		info.playername = Label("Name", info);
		info.playerID = Label("ID", info);
		info.paiming = Label("Rank", info);
		info.paiminggao = Label("Best Rank", info);
		// The order of these names is the buttonobj index. 0 opens rename, 1 opens icons, 2 opens
		// frames, and 3 carries the befriend label.
		string[] buttons = { "buttontest", "Icon Button", "Frame Button", "buttonsq" };
		for (int i = 0; i < buttons.Length; i++)
		{
			info.buttonobj[i] = Make.Obj(buttons[i], info);
			info.buttonobj[i].AddComponent<BoxCollider>();
			Make.Add<UISkewedSprite>("BG Inside", info.buttonobj[i].transform);
		}
		// Button 0 carries both a UIbutton_sc and, through Opens, a dialog opener.
		info.buttonobj[0].AddComponent<UIbutton_sc>();
		Opens(info.buttonobj[0], Make.Prefab(ref rename, Rename));
		Opens(info.buttonobj[1], Make.Prefab(ref icons, Icons));
		Opens(info.buttonobj[2], Make.Prefab(ref frames, Frames));
		info.buttonobj[3].AddComponent<UIbutton_sc>();
		Label("Label", info.buttonobj[3].transform, "加为好友");
		// A value of -1 makes this button cancel the profile.
		Button("Close", info, -1);
		// This component makes the player show's knight follow the profile when it closes and
		// reopens; see PlayerShowInInfo below.
		info.gameObject.AddComponent<PlayerShowInInfo>();
		return info.gameObject;
	}

	static GameObject Rename()
	{
		UIfriendxinxiBox box = Dialog<UIfriendxinxiBox>("UI Rename");
		box.username = Label("Name", box);
		// The UIInput sits on the Name label's object. The start's "type PATH TEXT" line finds it
		// by that object's name or path.
		box.usernameInput = box.username.gameObject.AddComponent<UIInput>();
		UIDialogBoxButton_changeName accept = Make.Button<UIDialogBoxButton_changeName>("backbuttontest", box);
		accept.dialogBox = box;
		// The rename accept button gets a second component holding the message text.
		accept.gameObject.AddComponent<UIDialogBoxButton_changeName_quan>().content = "昵称修改成功！";
		accept.gameObject.AddComponent<UIbutton_sc>();
		Make.Button<UIbutton_sc>("nameInfoRanm", box);
		Button("cancelbutton", box, -1).AddComponent<UIbutton_sc>();
		return box.gameObject;
	}

	/// <summary>The avatars to choose from; the one chosen is highlighted.</summary>
	static GameObject Icons()
	{
		UIfriendxinxiBox1 box = Dialog<UIfriendxinxiBox1>("UI Icons");
		box.gameObject.AddComponent<UIDialogBoxButton_evdevan>().dialogBox = box;
		// One icon per slot of touxiangback, as many as that array already holds.
		for (int i = 0; i < box.touxiangback.Length; i++)
		{
			box.touxiangback[i] = Make.Add<UISprite>("Icon" + (i + 1), box);
			// b1 + i is the enum value i steps after b1. Icon1's button gets b1, Icon2's gets b1 +
			// 1, and so on.
			Make.Button<UIbutton_sc>("changetoubutton", box.touxiangback[i]).UIBname = UIbutton_sc.UIbutton_scname.b1 + i;
		}
		return box.gameObject;
	}

	/// <summary>The avatar's frames; the second is locked until the achievement reward37 passes 100.</summary>
	static GameObject Frames()
	{
		UIfriendxinxiBox2 box = Dialog<UIfriendxinxiBox2>("UI Confirmation_sc");
		box.invoved2 = Make.Obj("Frame2", box);
		// Frame2 starts inactive. Its parts, placed under it below, are hidden with it until it is
		// switched on.
		box.invoved2.SetActive(false);
		box.locked2 = Make.Add<UISprite>("Frame2 Locked", box).gameObject;
		for (int i = 0; i < box.frameblack.Length; i++)
		{
			// Only index 1 reuses invoved2. Every other index gets its own object, named Frame1,
			// Frame3 and onward.
			Transform frame = i == 1 ? box.invoved2.transform : Make.Obj("Frame" + (i + 1), box).transform;
			box.touxiangback[i] = Make.Add<UISprite>("Frame", frame);
			box.frameblack[i] = Make.Add<UISprite>("Chosen", frame);
			// As with the icons, the frame buttons count up from f1.
			Make.Button<UIbutton_sc>("changetoubutton", frame).UIBname = UIbutton_sc.UIbutton_scname.f1 + i;
		}
		return box.gameObject;
	}

	/// <summary>UIManager.levelSelectUI: a level's start screen, with the crests of completing it and of its red coins, and the button to a friend's help.</summary>
	static GameObject LevelStart()
	{
		LevelSelectScreen screen = Dialog<LevelSelectScreen>("UI Start Level");
		screen.titleLabel = Label("Title", screen);
		screen.staminaLabel = Label("Stamina", screen);
		UILevelStartSelectionManager manager = screen.gameObject.AddComponent<UILevelStartSelectionManager>();
		UILabel objective = Label("Objective", screen);
		// These are two objectives, and Select builds one crest for each in this same order. The
		// crests and objectives arrays therefore line up by index.
		screen.objectives = new[] { ObjectivesManager.ObjectiveType.CompleteLevel, ObjectivesManager.ObjectiveType.RedCoins };
		screen.selections = screen.objectives.Select(type =>
		{
			UILevelStartSelection crest = Make.Add<UILevelStartSelection>("Crest " + type, screen);
			// Every crest writes to the one shared Objective label.
			crest.textLabel = objective;
			crest.manager = manager;
			crest.spriteIcon = crest.gameObject.AddComponent<UISprite>();
			crest.gameObject.AddComponent<BoxCollider>();
			crest.completedIcon = Make.Obj("Done", crest);
			crest.selectedIcon = Make.Obj("Selected", crest);
			return crest;
		}).ToArray();
		LevelstartManager start = screen.gameObject.AddComponent<LevelstartManager>();
		start.startlevelButton1 = Make.Button<UIbutton_sc>("levelstartaccept", screen).gameObject;
		start.startlevelButton = Make.Obj("Start Light", screen);
		// The start light begins inactive, while the button that starts the level is always
		// present.
		start.startlevelButton.SetActive(false);
		start.xiezhuButton = Make.Button<UIbutton_sc>("xiezhuButton", screen).gameObject;
		Button("levelstartcancel", screen, -1);
		return screen.gameObject;
	}

	/// <summary>UIManager.levelReadyPrefab: covers the screen while the level loads; a raven flies by, and a tip on the moves or an item shows.</summary>
	static GameObject LevelReady()
	{
		UILevelReady ready = Make.Add<UILevelReady>("UI Level Ready");
		ready.playButton = Make.Obj("Play", ready);
		ready.edgeFrame = Make.Obj("Frame", ready);
		ready.loadingMask = Make.Obj("Mask", ready);
		ready.loadingAnimation = Make.Obj("Loading", ready);
		ready.slideOffTween = ready.gameObject.AddComponent<TweenPosition>();
		// When the slide-off tween finishes, it calls HideComplete on ready, named by string
		// through EventDelegate.
		ready.slideOffTween.onFinished.Add(new EventDelegate(ready, "HideComplete"));
		ready.hidePlay = ready.playButton.AddComponent<TweenPosition>();
		ready.hideLoadingMask = ready.loadingMask.AddComponent<TweenPosition>();
		RavenEntry raven = Make.Add<RavenEntry>("Raven", ready);
		raven.numberLabel = Label("Number", raven);
		raven.textLabel = Label("Tip", raven);
		raven.gameObject.AddComponent<TweenPosition>().duration = 0.25f;
		ready.ravens = new[] { raven };
		UIlevelreadyManagersc tips = Make.Add<UIlevelreadyManagersc>("Tips", ready);
		tips.tipTexture = Make.Add<UISprite>("Picture", tips);
		tips.tipTishi = Label("Tip", tips);
		tips.button_HUD = Make.Obj("Buttons", tips);
		// The tips get four hand markers and three "+" point labels, all under the Buttons object.
		for (int i = 0; i < 4; i++) tips.tipHand[i] = Make.Obj("Hand" + i, tips.button_HUD.transform);
		for (int i = 0; i < 3; i++) tips.tipPointlabel[i] = Label("Point" + i, tips.button_HUD.transform, "+").gameObject;
		tips.button_HUDItem = Make.Obj("Item", tips);
		tips.ItemShow = Make.Add<UISprite>("Icon", tips.button_HUDItem.transform);
		tips.ItemShowT = tips.ItemShow.transform;
		tips.tipTishiitem_title = Label("Name", tips.button_HUDItem.transform);
		tips.tipTishiitem = Label("Use", tips.button_HUDItem.transform);
		return ready.gameObject;
	}

	/// <summary>TutorialGameObject.m_Tutorial_selObj: an objective's first play explained, over the paused level, with its picture and crest.</summary>
	static GameObject ObjectiveTip()
	{
		boxScreen_slobj box = Dialog<boxScreen_slobj>("UI Objective Tip");
		box.mainTexture = Make.Add<UITexture>("Picture", box);
		// Six blank textures fill the picture list.
		box.textureList = Enumerable.Range(0, 6).Select(i => new Texture()).ToList();
		box.saytext = Label("Say", box).gameObject;
		box.saytext.AddComponent<WenZiShuChu>();
		box.showLearntext = Label("Learn", box);
		box.modesprite = Make.Add<UISprite>("Crest", box);
		Button("AcceptButton", box, 0);
		return box.gameObject;
	}

	/// <summary>test.tilisetScreen: the offer to buy stamina back, the tournament's too. In a level (GameFlowController) the
	/// same offer, named so that its close puts the HUD back, is the revive: for crystals, with a potion
	/// (AcceptButton_fuhuo_pve), or refused (CancelButton2).</summary>
	public static GameObject Stamina(string name = "UI Tili")
	{
		// Level.Track calls this with its own name and its own cache (levelRevive), so the level's
		// revive and test.tilisetScreen are two separate prefabs built by the same code.
		UIDialogBox box = Dialog<UIDialogBox>(name);
		UITournamenttili tili = box.gameObject.AddComponent<UITournamenttili>();
		tili.Deslabend = Label("Title", box);
		tili.Descriptlab = Label("Description", box);
		tili.currentcoin = Make.Add<UISprite>("Currency", box);
		tili.button1 = Make.Button<UIbutton_sc>("AcceptButtonTili", box).gameObject;
		// button1 carries both a UIbutton_sc and a UIDialogBoxButton_changeName tied to this box.
		tili.button1.AddComponent<UIDialogBoxButton_changeName>().dialogBox = box;
		tili.button2 = Make.Button<UIDialogBoxButton_changeName>("AcceptButtonTili_PVE", box).gameObject;
		tili.button2.GetComponent<UIDialogBoxButton_changeName>().dialogBox = box;
		tili.button3 = Make.Button<UIbutton_sc>("AcceptButtonFuhuo_PVE", box).gameObject;
		// The potion button is a child of AcceptButtonFuhuo_PVE rather than of the box.
		Make.Button<UIbutton_sc>("AcceptButton_fuhuo_pve", tili.button3.transform);
		tili.button_cancel1 = Button("CancelButton", box, -1);
		// The refusal is built by hand because Button only makes UIDialogBoxButton, and this one
		// needs the _changeName type set to Cancel.
		UIDialogBoxButton_changeName refuse = Make.Button<UIDialogBoxButton_changeName>("CancelButton2", box);
		refuse.dialogBox = box;
		refuse.action = UIDialogBoxButton_changeName.Action.Cancel;
		tili.button_cancel2 = refuse.gameObject;
		// The coin shop and the crystal shop are the same cached shop prefab.
		tili.coinshop = tili.zuanshishop = Make.Prefab(ref shop, Shop);
		return box.gameObject;
	}

	/// <summary>test.shopScreen: coins (rows 1 to 4) and crystals (5 to 8) for money.</summary>
	static GameObject Shop()
	{
		UICoinShoppe shop = Dialog<UICoinShoppe>("UI Coin Shoppe");
		shop.Coins = Make.Obj("Coins", shop);
		shop.Zuanshi = Make.Obj("Zuanshi", shop);
		// Range(3, 8) gives SKU types 3 to 10, so row Sku1 sells type 3 and Sku8 sells type 10.
		shop.skus = Enumerable.Range(3, 8).Select(i => (PurchaseManager.SKUType)i).ToArray();
		shop.skuLabels = new UILabel[8];
		shop.amountLabels = new UILabel[8];
		shop.skuParentObjects = new GameObject[8];
		UILabel[] sales = new UILabel[8];
		for (int i = 0; i < 8; i++)
		{
			// Rows 0 to 3 go under Coins and rows 4 to 7 under Zuanshi. Each row's button accepts
			// with its index, 0 to 7.
			shop.skuParentObjects[i] = Button("Sku" + (i + 1), shop, i, i < 4 ? shop.Coins.transform : shop.Zuanshi.transform);
			shop.skuLabels[i] = Label("Price", shop.skuParentObjects[i].transform);
			shop.amountLabels[i] = Label("Amount", shop.skuParentObjects[i].transform);
			// Sale labels go on every row except the first of each group, so sales[0] and sales[4]
			// stay null and are never assigned.
			if (i % 4 > 0)
				sales[i] = Label("Sale", shop.skuParentObjects[i].transform);
		}
		shop.amounttestLabelsj2 = sales[1];
		shop.amounttestLabelsj3 = sales[2];
		shop.amounttestLabelsj4 = sales[3];
		shop.amounttestLabelsz2 = sales[5];
		shop.amounttestLabelsz3 = sales[6];
		shop.amounttestLabelsz4 = sales[7];
		shop.freeOfferDialogPrefab = Make.Prefab(ref freeOffers, FreeOffers);
		// Both Free Offers and Close carry -1. Free Offers accepts with it and Close cancels.
		Accepts("Free Offers", shop, -1);
		Button("Close", shop, -1);
		return shop.gameObject;
	}

	/// <summary>UICoinShoppe.freeOfferDialogPrefab: coins for following the game on each network (billing answers nothing for them) and the platform's offer wall.</summary>
	static GameObject FreeOffers()
	{
		UIFreeOffers offers = Dialog<UIFreeOffers>("UI Free Offers");
		// Offer i uses i both as its SKU type (0 to 2) and as its button's accept value. Its Done
		// marker is parented to the dialog, not to the button.
		offers.offers = new[] { InventoryManager.SpecialEvents.FacebookLike, InventoryManager.SpecialEvents.TwitterFollow, InventoryManager.SpecialEvents.GooglePlus1 }.Select((e, i) =>
		{
			GameObject root = Button(e.ToString(), offers, i);
			return new UIFreeOffers.SocialNetworkOffer { sku = (PurchaseManager.SKUType)i, eventType = e, root = root, amount = Label("Amount", root.transform), completed = Make.Obj(e + " Done", offers) };
		}).ToArray();
		Accepts("Offer Wall", offers, -1);
		Button("Close", offers, -1);
		return offers.gameObject;
	}

	/// <summary>test.taozhuangScreen: the princess suit for money.</summary>
	static GameObject Suits()
	{
		UItaochuangScreen suit = Dialog<UItaochuangScreen>("UI Taozhuang");
		suit.m_TaoZhuangInt = 12;
		// Buy accepts with 3. Owned is a plain object with no button.
		suit.m_KeGouMaiBtn = Button("Buy", suit, 3);
		suit.m_BuKeGouMaiBtn = Make.Obj("Owned", suit);
		Button("Close", suit, -1);
		return suit.gameObject;
	}

	static GameObject WeekCard()
	{
		Zhoukascript card = Dialog<Zhoukascript>("UI Week Card");
		// Buy accepts with 4 and Get with 3.
		card.goumaisoon = Button("Buy", card, 4);
		card.lingqu = Button("Get", card, 3);
		card.button = card.lingqu.AddComponent<UISprite>();
		card.wenzi = Make.Add<UISprite>("Text", card.lingqu.transform);
		card.leftdays = Label("Days", card);
		// ZhoukaCheckisget is handed the same Text sprite that card.wenzi holds.
		card.lingqu.AddComponent<ZhoukaCheckisget>().wenzi = card.wenzi;
		Button("Close", card, -1);
		return card.gameObject;
	}

	/// <summary>UIMainMenu.GameGonggao: the game's notice.</summary>
	static GameObject Notice()
	{
		UIgamegonggaoScreen notice = Dialog<UIgamegonggaoScreen>("UI Game Gonggao");
		Label("Description", notice, "欢迎来到游戏！");
		notice.sbarFram = Make.Add<UIScrollBar>("Scroll Bar", notice);
		notice.sbarkuang = notice.sbarFram.gameObject.AddComponent<UISprite>();
		notice.sbar = Make.Add<UISprite>("Thumb", notice.sbarFram);
		// The accept button's label is stored on the notice, and that button accepts with 0.
		notice.accept = Label("Label", Button("AcceptButton", notice, 0).transform);
		return notice.gameObject;
	}

	/// <summary>UIManager.achievementHUD: the toast of an achievement reached.</summary>
	static GameObject AchievementHud()
	{
		AchievementParams hud = Make.Add<AchievementParams>("UI Achievement");
		hud.tweenScale = hud.gameObject.AddComponent<TweenPosition>();
		hud.titleLabel = Label("Title", hud);
		hud.iconSprite = Make.Add<UISprite>("Icon", hud);
		return hud.gameObject;
	}

	static GameObject Unlock()
	{
		UIUnlockFullGameScreen screen = Dialog<UIUnlockFullGameScreen>("UI Unlock Full Game Screen");
		Button("Unlock Button", screen, 0);
		return screen.gameObject;
	}

	/// <summary>The settings.</summary>
	static GameObject More()
	{
		UIMoreDialog more = Dialog<UIMoreDialog>("UI More");
		more.versiontext = Label("Version", more);
		more.creditsUI = Make.Prefab(ref credits, Credits);
		more.controllerSetupPrefab = Make.Prefab(ref controller, ControllerSetup);
		more.UIhelp = Make.Prefab(ref help, Help);
		more.googleGameServicesSprite = Make.Obj("Google Play Games", more);
		more.amazonGameCircleSprite = Make.Obj("GameCircle", more);
		more.gameCenterSprite = Make.Obj("Game Center", more);
		// Sign In accepts with 6. The other buttons below take 1 to 9 in turn, and Close cancels.
		more.deviceLogIn = Button("Sign In", more, 6);
		more.infoDialogBox = Make.Prefab(ref info, Info);
		more.faceBookLink = "http://www.facebook.com/example";
		more.twitterLink = "http://twitter.com/example";
		more.googlePlusLink = "http://plus.google.com/example";
		Button("Credits", more, 1);
		Button("Info", more, 2);
		Button("Facebook", more, 3);
		Button("Twitter", more, 4);
		Button("Google+", more, 5);
		// The label inside the Controller button, which accepts with 7, is what
		// moreGamesButtonLabel points to.
		more.moreGamesButtonLabel = Label("Label", Button("Controller", more, 7).transform);
		Button("Help", more, 8);
		Button("About", more, 9);
		Toggle<ToggleMusicButton>("Music", more);
		Toggle<ToggleSFXButton>("Sound", more);
		Toggle<ToggleHardcoreModeButton>("Hardcore", more);
		Make.Button<GoToWebLink>("Web Link", more).url = "http://www.example.com/";
		Button("Close", more, -1);
		return more.gameObject;
	}

	/// <summary>
	/// Each toggle is a button with its own sprite and label, switching between the sprite names
	/// toggleOn and toggleOff.
	/// </summary>
	static void Toggle<T>(string name, Component parent) where T : ToggleButton
	{
		T toggle = Make.Button<T>(name, parent);
		toggle.sprite = toggle.gameObject.AddComponent<UISprite>();
		toggle.label = Label("Label", toggle);
		toggle.spriteOnName = "toggleOn";
		toggle.spriteOffName = "toggleOff";
	}

	static GameObject Credits()
	{
		UICreditsDialog credits = Dialog<UICreditsDialog>("UI Credits");
		credits.androidMoreGamesString = "market://search?q=pub:example";
		credits.japaneseLocLink = "http://www.example.com/ja/";
		Button("More Games", credits, 1);
		Button("Localization", credits, 2);
		Button("Close", credits, -1);
		return credits.gameObject;
	}

	/// <summary>UIMoreDialog.infoDialogBox: the version, support, the privacy policy and restoring purchases.</summary>
	static GameObject Info()
	{
		UIInfoScreen screen = Dialog<UIInfoScreen>("UI Info");
		screen.versionLabel = Label("Version", screen);
		screen.privacyPolicyString = "http://www.example.com/privacy";
		// The restoring box is built inside its lambda and cached separately from the info screen.
		screen.restoringTransactionsPrefab = Make.Prefab(ref restoring, () =>
		{
			UIDialogBox box = Dialog<UIDialogBox>("UI Restoring");
			Label("Description", box, "正在恢复购买记录……");
			return box.gameObject;
		});
		Button("Support", screen, 0);
		Button("Privacy", screen, 1);
		Button("Restore", screen, 2);
		Button("Close", screen, -1);
		return screen.gameObject;
	}

	static GameObject Help()
	{
		UIMoreDialog_help help = Dialog<UIMoreDialog_help>("UI Help");
		help.title = Label("Title", help);
		help.des = Label("Description", help);
		// Help's Close accepts with 0 rather than cancelling.
		Button("Close", help, 0);
		return help.gameObject;
	}

	static GameObject ControllerSetup()
	{
		UIControllerSetupDialog setup = Dialog<UIControllerSetupDialog>("UI Controller Setup");
		// Both the confirm and the conflict sound are one silent AudioSet.
		setup.confirmSFX = setup.conflictSFX = Sound(setup.gameObject);
		// Every ConfigurableKey value gets a button named after it, tied back to this dialog.
		foreach (InventoryManager.ConfigurableKey key in System.Enum.GetValues(typeof(InventoryManager.ConfigurableKey)))
		{
			ControllerKeySetupButton button = Make.Button<ControllerKeySetupButton>(key.ToString(), setup);
			button.dialog = setup;
			button.key = key;
			button.label = Label("Label", button);
			button.background = button.gameObject.AddComponent<UISprite>();
		}
		Button("Default", setup, 0);
		Button("Close", setup, -1);
		return setup.gameObject;
	}

	/// <summary>The store: the items in a scrolling list, the one on show with its buttons, and the way back.</summary>
	static GameObject StoreScreen()
	{
		StoreManager manager = Make.Add<StoreManager>("UI Store Screen");
		UIStoremanager_sc panel = manager.gameObject.AddComponent<UIStoremanager_sc>();
		manager.scrollingPanel = Make.Add<ScrollingPanel>("Panel", manager);
		manager.scrollingPanel.gameObject.AddComponent<ArmorySelectionManager>();
		manager.armoryItem = Make.Prefab(ref armoryItem, ArmoryItem);
		manager.titleLabel = Label("Title", manager);
		manager.descriptionLabel = Label("Description", manager);
		manager.costLabel = Label("Cost", manager);
		manager.GradeTexture = Make.Add<UISprite>("Grade", manager);
		manager.equippedObj = Make.Obj("Equipped", manager);
		manager.buyButton = Make.Button<ArmoryBuyButton>("BUY", manager);
		manager.equipButton = Make.Button<ArmoryEquipButton>("EQUIP", manager);
		// Only BUY shows at first, because the equip button starts inactive.
		manager.equipButton.gameObject.SetActive(false);
		manager.equipArmorSFX = manager.equipWeaponSFX = Sound(manager.gameObject);
		// Coins and crystals each get their own prompt, cached in separate fields.
		manager.GetMoreNotesPrefab = Make.Prefab(ref moreCoins, () => GetMore("UI Get More Coins", "金币不足，去买些金币吗？"));
		manager.GetMorezuanshiPrefab = Make.Prefab(ref moreCrystals, () => GetMore("UI Get More Crystals", "钻石不足，去买些钻石吗？"));
		// This is the same confirm prefab that UIManager holds.
		manager.confirmationPrefab = Confirm();
		// These default names match items in the ItemDatabase list that Managers builds.
		manager.defaultHeadItem = "helm_feathered";
		manager.defaultBodyItem = "body_tunic";
		manager.defaultSwordItem = "weapon_sword";
		manager.defaultShieldItem = "shield_wood";
		manager.freeOffersManager = manager.gameObject.AddComponent<FreeOffersManager>();
		panel.QiangHua = Make.Obj("QiangHua", manager);
		panel.QiangHua.AddComponent<BoxCollider>();
		// QiangHua opens Strengthen through ShowDialogBoxButton_sc, not the opener that Opens
		// adds.
		panel.QiangHua.AddComponent<ShowDialogBoxButton_sc>().dialogPrefab = Make.Prefab(ref strengthen, Strengthen);
		Make.Add<UISkewedSprite>("BG Inside", panel.QiangHua.transform);
		panel.EquipButton = manager.equipButton.gameObject;
		panel.BuyButtion = manager.buyButton.transform;
		panel.icon = Make.Add<UISprite>("Currency", manager);
		panel.UISpriteInsert = Make.Add<UISprite>("Insert", manager);
		panel.UISpriteInsert1 = Make.Add<UISprite>("Insert1", manager);
		panel.UISpriteInsert2 = Make.Add<UISprite>("Insert2", manager);
		Make.Button<UIbutton_sc>("TaozhuangButton", manager);
		Make.Button<GoToPreviousLevelButton_liu>("Back Arrow1", manager).gameObject.AddComponent<UIbutton_sc>();
		return manager.gameObject;
	}

	static GameObject ArmoryItem()
	{
		// Make.Button gives each item a collider, so it can be tapped in the list.
		ArmoryObject entry = Make.Button<ArmoryObject>("Armory Item");
		entry.icon = Make.Add<UISprite>("Icon", entry);
		entry.gameObject.AddComponent<ArmoryFilter>().slotIcon = Make.Add<UISprite>("Slot", entry);
		entry.gameObject.AddComponent<ScrollingPanelContents>();
		return entry.gameObject;
	}

	/// <summary>StoreManager's prompt for a price the wallet cannot pay: its accept opens the shop.</summary>
	static GameObject GetMore(string name, string text)
	{
		UIShowDialogBox box = Dialog<UIShowDialogBox>(name);
		// The accept button goes to the same cached shop that the rest of the game opens.
		box.dialogToShow = Make.Prefab(ref shop, Shop);
		Label("Description", box, text);
		Button("AcceptButton", box, 0);
		Button("CancelButton", box, -1);
		return box.gameObject;
	}

	static GameObject Strengthen()
	{
		UIDialogBox box = Dialog<UIDialogBox>("UI Strengthen");
		Stenmanager_sc strengthen = box.gameObject.AddComponent<Stenmanager_sc>();
		strengthen.levelLabel = Label("Level", box);
		strengthen.costLabel = Label("Cost", box);
		strengthen.effect = Make.Obj("Effect", box);
		strengthen.qianghuabutton = Make.Button<UIbutton_sc>("Quanghuabutton", box).gameObject;
		Button("Cancel Button", box, -1).AddComponent<UIbutton_sc>();
		return box.gameObject;
	}
}

/// <summary>On the player info: the player show's knight, which UIManager puts up beside it, is moved under it when it
/// opens, as the scene holds it, so that it closes and opens again with the info.</summary>
class PlayerShowInInfo : MonoBehaviour
{
	/// <summary>
	/// Runs each time the info is enabled. GameObject.Find only finds active objects, so a knight
	/// that is already inactive under a closed info is not found again.
	/// </summary>
	void OnEnable()
	{
		// "(Clone)" is the suffix Unity appends to the name of an instantiated copy of the "Player
		// Show" prefab.
		GameObject knight = GameObject.Find("Player Show(Clone)");
		// Once reparented, the knight is deactivated and reactivated along with the info.
		if (knight != null) knight.transform.parent = transform;
	}
}

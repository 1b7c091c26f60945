// The builders of the social screens: friends (with the helper list), mail, the task rewards, the daily
// sign-in, the week card and the Tournament scene with its ranking, rules and stamina offer; the
// prefabs they spawn, and the main menu's buttons that open them. A button opens a screen as the game
// joins it: its UIDialogBoxButton accepts a hidden UIShowDialogBox, which spawns and shows the screen.
using System.Linq;
using UnityEngine;
using static Make;

/// <summary>
/// A static class whose public entry points are Startup, Menu and Tournament; every other method is
/// a private builder that returns a prefab's root or a piece of one, and small helpers at the end
/// supply dialogs, buttons, tabs, sprites and sounds.
/// </summary>
static class Social
{
	/// <summary>
	/// Each field is passed by ref to Make.Prefab together with the builder of that prefab; tips is
	/// the one field handed over from two places, MailRow and TaskRow, so both kinds of row name
	/// the same Tips prefab.
	/// </summary>
	static GameObject friends, friendRow, helpers, helperRow, itemBox, mail, mailRow, tips, tasks, taskRow, daily, confirm, ranking, rankRow, rules, stamina, tutorial;

	/// <summary>What the managers of Startup need for these screens.</summary>
	public static void Startup(Component managers)
	{
		// GetComponentInChildren returns null when nothing matches, so managers must already hold
		// a test, a UIManager and a TutorialGameObject for the lines below that use them.
		test tests = managers.GetComponentInChildren<test>();
		// Only an unset list is filled: Range(0, 11) gives the eleven names "head0" through
		// "head10", while a list already set is kept as it is.
		if (tests.touxiangSpriteName == null) tests.touxiangSpriteName = Enumerable.Range(0, 11).Select(i => "head" + i).ToArray();
		tests.FHscreen = Make.Prefab(ref helpers, Helpers);
		// AndroidAPP is added only when none is found, whereas the UISoundPlayer below is added
		// without such a check.
		if (managers.GetComponentInChildren<AndroidAPP>() == null) Make.Add<AndroidAPP>("AndroidAPP", managers);
		UISoundPlayer sounds = Make.Add<UISoundPlayer>("UISoundPlayer", managers);
		// Both sounds are AudioSets with zero clips, built by Sound at the end of the class.
		sounds.confirmSFX = Sound("Confirm", sounds);
		sounds.cancelSFX = Sound("Cancel", sounds);
		UIManager ui = managers.GetComponentInChildren<UIManager>();
		// An existing confirm box prefab is kept; Confirm builds one only when the field is empty.
		if (ui.confirmBoxPrefab == null) ui.confirmBoxPrefab = Make.Prefab(ref confirm, Confirm);
		Make.Add<TournamentManager>("TournamentManager", managers).levels = Level.Stages;
		// This prefab's builder makes a bare named object with no components of its own.
		managers.GetComponentInChildren<TutorialGameObject>().m_Tutorial_Tournament2 = Make.Prefab(ref tutorial, () => Make.Obj("UI Tutorial Tournament2"));
	}

	/// <summary>The main menu's buttons to these screens.</summary>
	public static void Menu(Component menu)
	{
		// Each screen goes through Opens, which pairs a button with a hidden opener holding the
		// prefab.
		Opens("Friends Button", menu, Make.Prefab(ref friends, Friends));
		Opens("Mail Button", menu, Make.Prefab(ref mail, Mail));
		Opens("Tasks Button", menu, Make.Prefab(ref tasks, Tasks));
		Opens("Daily Button", menu, Make.Prefab(ref daily, Daily));
		// Tournament is a separate scene, so its button goes to a named level instead of opening a
		// dialog.
		Button("Tournament Button", menu).AddComponent<GoToLevelButton>().namedLevel = GoToLevelButton.NamedLevel.Tournament;
	}

	/// <summary>The Tournament scene: the player's stamina, the last run's record, the button that starts a run and the buttons to the ranking, rules and stamina offer.</summary>
	public static void Tournament()
	{
		// The root is made without a parent, and the camera and the whole screen hang below it.
		UIRoot root = Make.Add<UIRoot>("UI Root (2D)");
		Camera camera = Make.Add<Camera>("Camera", root);
		camera.gameObject.AddComponent<UICamera>();
		camera.gameObject.AddComponent<UIRoot2dManager>();
		UITournament screen = Make.Add<UITournament>("UI Tournament Screen(Clone)", camera);
		// The loop writes slots 0 to 2, so icon_light must already have at least three elements;
		// this method never creates the array.
		for (int i = 0; i < 3; i++) screen.icon_light[i] = Sprite("Light" + i, screen);
		screen.Tilizhi = Label("Stamina Time", screen);
		screen.Tilizhishu = Label("Stamina", screen);
		screen.usernametext = Label("Name", screen);
		screen.Touxiang = Sprite("Avatar", screen);
		screen.Touxiangframe = Sprite("Frame", screen);
		screen.playbutton = Button("Play Button", screen);
		screen.playbutton.AddComponent<UIbutton_sc>();
		// Fresh is the button that Opens returns, not its opener, and the stamina prefab comes
		// from Screens.Stamina under the name given here.
		screen.Fresh = Opens("Fresh", screen, Make.Prefab(ref stamina, () => Screens.Stamina("UI Tournament Continue Screen tili")));
		Opens("Button - Info_paihang", screen, Make.Prefab(ref ranking, Ranking)).AddComponent<UIbutton_sc>();
		Opens("Rules Button", screen, Make.Prefab(ref rules, Rules));
		UITournamentlevelend_record record = Make.Add<UITournamentlevelend_record>("Record", screen);
		record.guanxiacount = Label("Stages", record);
		record.recordcount = Label("Score", record);
		// Back returns to the Title level, the other named level used in this class.
		Button("Back Button", screen).AddComponent<GoToLevelButton>().namedLevel = GoToLevelButton.NamedLevel.Title;
	}

	static GameObject Friends()
	{
		FriendsScreenManager screen = Dialog<FriendsScreenManager>("UI Friends Screen");
		// Addfriends gets no UIbutton_sc, unlike the three tabs below it.
		Tab("Addfriends", screen, "添加好友");
		Tab("Friendslist", screen, "好友列表").AddComponent<UIbutton_sc>();
		Tab("Shenqingslist", screen, "好友申请").AddComponent<UIbutton_sc>();
		Tab("Tilimail", screen, "体力邮件").AddComponent<UIbutton_sc>();
		screen.pageShowtext = Label("Page", screen);
		Button("uppageButton", screen).AddComponent<UIbutton_sc>();
		Button("nextpageButton", screen).AddComponent<UIbutton_sc>();
		// The row is built with a null parent, so the prefab is a root of its own; the lambda
		// hands back its GameObject.
		screen.FriendsxinxiPrefab = Make.Prefab(ref friendRow, () => FriendRow("UI Friends Screen friendsxinxi", null).gameObject);
		screen.FxinxiParent = Make.Obj("Rows", screen);
		screen.FrameForground = Make.Obj("Frame", screen);
		screen.AddfrObj = Make.Obj("Add Friend", screen);
		// The player ID label also carries a UIInput on the same object, so it is the field the
		// player types into.
		screen.playerID = Label("Player ID", screen.AddfrObj.transform);
		screen.playerID.gameObject.AddComponent<UIInput>();
		Button("frsearch", screen.AddfrObj.transform).AddComponent<UIbutton_sc>();
		Button("refresh_tonet", screen.AddfrObj.transform).AddComponent<UIbutton_sc>();
		screen.errorinput = Label("Error", screen.AddfrObj.transform);
		screen.ForSearch = Make.Obj("Search Result", screen);
		// A second row, built under the search result, is not stored; it is reached only through
		// ForSearch, which is hidden until a search shows it.
		FriendRow("UI Friends Screen friendsxinxiforsearch", screen.ForSearch.transform);
		screen.ForSearch.SetActive(false);
		// Label's third argument sets the text, and only the label's GameObject is kept.
		screen.hasnoshenqing = Label("None", screen, "暂无").gameObject;
		screen.jieshoutili = Make.Obj("Stamina Received", screen);
		screen.jieshoutilishu = Label("Count", screen.jieshoutili.transform);
		Close(screen);
		return screen.gameObject;
	}

	/// <summary>A player on a friends list: name, last login, avatar, the row's button and the accept/refuse pair of a request.</summary>
	static FriendsxinxiPage FriendRow(string name, Transform parent)
	{
		FriendsxinxiPage row = Make.Add<FriendsxinxiPage>(name, parent);
		row.frname = Label("Name", row);
		row.lognxinxilabel = Label("Login", row);
		row.iconplayer = Sprite("Avatar", row);
		row.mbutton = Button("mButton", row);
		row.mbutton.AddComponent<UIbutton_sc>();
		// The UISprite sits on the mButton object itself, so iconbutton and the button share one
		// GameObject, while the Icon sprite is a child.
		row.iconbutton = row.mbutton.AddComponent<UISprite>();
		row.mbuttonlabel = Label("Label", row.mbutton.transform);
		row.iconmbutton = Sprite("Icon", row.mbutton.transform);
		row.fasong_cd = Label("Countdown", row);
		// fasong_cd_obj is the countdown label's own object, and it starts hidden.
		row.fasong_cd_obj = row.fasong_cd.gameObject;
		row.fasong_cd_obj.SetActive(false);
		row.buttonAcobj = Make.Obj("Request", row);
		Button("accepButton", row.buttonAcobj.transform).AddComponent<UIbutton_sc>();
		Button("accepunButton", row.buttonAcobj.transform).AddComponent<UIbutton_sc>();
		// The accept and refuse buttons start hidden under their shared Request object.
		row.buttonAcobj.SetActive(false);
		Button("PLAYERSHOW", row).AddComponent<UIbutton_sc>();
		return row;
	}

	/// <summary>test.FHscreen: the helpers to choose from for a level.</summary>
	static GameObject Helpers()
	{
		FriendsHelp2vManager screen = Dialog<FriendsHelp2vManager>("UI Friends Help Screen");
		screen.CouldxiezhuTimes = Label("Assists Left", screen);
		screen.panel = Make.Add<ScrollingPanel>("Panel", screen);
		// Parent_ach is the scrolling panel's own object, the same object that panel refers to.
		screen.Parent_ach = screen.panel.gameObject;
		screen.achievementEntry = Make.Prefab(ref helperRow, HelperRow);
		screen.haodeButton = Button("AcceptButton_HF", screen);
		screen.haodeButton.AddComponent<UIbutton_sc>();
		// The skewed sprite is added to the accept button's object, not to a child.
		screen.haode = screen.haodeButton.AddComponent<UISkewedSprite>();
		screen.gameCenterButton = Make.Obj("Game Center", screen);
		screen.googlePlayButton = Make.Obj("Google Play", screen);
		screen.amazonAppStoreButton = Make.Obj("Amazon", screen);
		Close(screen);
		return screen.gameObject;
	}

	static GameObject HelperRow()
	{
		// The row is built without a parent, and its own BoxCollider and UIbutton_sc make the
		// whole row tappable.
		UIFriendzhuangbeixinxi row = Make.Add<UIFriendzhuangbeixinxi>("Helper");
		row.gameObject.AddComponent<BoxCollider>();
		row.gameObject.AddComponent<UIbutton_sc>().UIBname = UIbutton_sc.UIbutton_scname.hf1;
		row.background = row.gameObject.AddComponent<UISprite>();
		row.background.spriteName = "buttonBrown";
		row.frname = Label("Name", row);
		row.icon = Sprite("Avatar", row);
		Button("PLAYERSHOW", row).AddComponent<UIbutton_sc>();
		// Every helper row refers to the same ItemBox prefab through the shared itemBox field.
		row.dialogboxObj = Make.Prefab(ref itemBox, ItemBox);
		return row.gameObject;
	}

	static GameObject ItemBox()
	{
		UIshowitemHFBox box = Dialog<UIshowitemHFBox>("UI ShowItemHF");
		box.titleLabel = Label("Title", box);
		box.descriptionLabel = Label("Description", box);
		box.itemSprite = Sprite("Item", box);
		Close(box);
		return box.gameObject;
	}

	static GameObject Mail()
	{
		UIgonggaoManager screen = Dialog<UIgonggaoManager>("UI Gonggao Screen");
		// The mailbox is fetched as the screen opens, and listed once it came.
		screen.gameObject.AddComponent<LevelSelectUIController>();
		// refreshstart is set to false here, before the screen is ever shown.
		screen.refreshstart = false;
		Tab("Gonggao", screen, "公告");
		Tab("Jiangli", screen, "奖励");
		screen.sbarFram = Make.Add<UIScrollBar>("Scroll Bar", screen);
		screen.sbarkuang = screen.sbarFram.gameObject.AddComponent<UISprite>();
		screen.sbar = Sprite("Thumb", screen.sbarFram);
		// Grid is created but not stored in any field.
		Make.Obj("Grid", screen);
		screen.ItemObj = Make.Prefab(ref mailRow, MailRow);
		Close(screen);
		return screen.gameObject;
	}

	/// <summary>A notice or reward mail: its title, age and whether its reward was taken; a tap opens it.</summary>
	static GameObject MailRow()
	{
		GonggaoItemset row = Make.Add<GonggaoItemset>("DragDropItem");
		row.gameObject.AddComponent<BoxCollider>();
		// Tapping a row goes through UIbutton_xinxisc, which holds the shared Tips prefab.
		row.gameObject.AddComponent<UIbutton_xinxisc>().prefabtishi = Make.Prefab(ref tips, Tips);
		row.Acceptrecoid = row.gameObject.AddComponent<UISprite>();
		row.Jiangli = Label("Title", row);
		row.Timebefore = Label("Age", row);
		row.Isreceivelable = Label("State", row);
		return row.gameObject;
	}

	/// <summary>UIbutton_xinxisc.prefabtishi: a mail or reward read, with the button that takes the reward.</summary>
	static GameObject Tips()
	{
		// Unlike most dialogs here, Tips gets no Close button; AcceptButton is its only direct
		// button.
		UIConfirmationBoxsc box = Dialog<UIConfirmationBoxsc>("UI Confirmation_sc");
		box.titleLabel = Label("Title", box);
		box.descriptionLabel = Label("Description", box);
		box.rewards = Make.Obj("Rewards", box);
		box.coinsLabel = Label("Coins", box.rewards.transform);
		box.arenaScoresLabel = Label("Arena Scores", box.rewards.transform);
		box.crystalsLabel = Label("Crystals", box.rewards.transform);
		// The reward button sits under Rewards, so it is hidden along with that group.
		Button("reward_lingqu", box.rewards.transform).AddComponent<UIbutton_sc>();
		Button("AcceptButton", box).AddComponent<UIbutton_sc>();
		return box.gameObject;
	}

	static GameObject Tasks()
	{
		// Tasks uses a plain UIDialogBox, and its list logic is a UIRecordManager added to the
		// same object.
		UIDialogBox screen = Dialog<UIDialogBox>("UI Task Screen");
		Tab("Renwujiangli", screen, "成就");
		Tab("Dailyjiangli", screen, "每日任务");
		UIRecordManager list = screen.gameObject.AddComponent<UIRecordManager>();
		list.grid = Make.Obj("Rows", screen).transform;
		list.ItemObj = Make.Prefab(ref taskRow, TaskRow);
		Close(screen);
		return screen.gameObject;
	}

	static GameObject TaskRow()
	{
		// As in MailRow, the shared Tips prefab is attached, and here the row also gets a
		// UIbutton_sc.
		Rewardtemset row = Make.Add<Rewardtemset>("DragDropItem1");
		row.gameObject.AddComponent<BoxCollider>();
		row.gameObject.AddComponent<UIbutton_sc>();
		row.gameObject.AddComponent<UIbutton_xinxisc>().prefabtishi = Make.Prefab(ref tips, Tips);
		// These labels are not stored in fields.
		Label("Description", row);
		Label("State", row);
		return row.gameObject;
	}

	static GameObject Daily()
	{
		UIrewarddailymanager screen = Dialog<UIrewarddailymanager>("UI Daily Reward");
		// Days are named from i + 1, so i = 0 gives "rewarddaily1" and i = 6 gives "rewarddaily7";
		// rewardDay and rewarddaySp must each have at least seven slots.
		for (int i = 0; i < 7; i++)
		{
			GameObject day = Make.Obj("rewarddaily" + (i + 1), screen);
			screen.rewardDay[i] = day;
			Label("coinnumber", day.transform);
			Make.Obj("Icon1", day.transform).SetActive(false);
			screen.rewarddaySp[i] = Make.Add<UISkewedSprite>("BG", day.transform);
		}
		Button("rewarddailyButton", screen).AddComponent<UIbutton_sc>();
		screen.rewardxianshi = Make.Obj("Reward Shown", screen);
		screen.rewardtext = Label("Text", screen.rewardxianshi.transform);
		screen.coins = Sprite("Currency", screen.rewardxianshi.transform);
		// The shown reward group starts hidden.
		screen.rewardxianshi.SetActive(false);
		Close(screen);
		return screen.gameObject;
	}

	/// <summary>UIManager.confirmBoxPrefab: a message with one or two buttons.</summary>
	static GameObject Confirm()
	{
		UIConfirmationBox box = Dialog<UIConfirmationBox>("UI Confirmation");
		box.descriptionLabel = Label("Description", box);
		box.title = Make.Obj("Title", box);
		box.titleLabel = Label("Label", box.title.transform);
		box.acceptButton1 = Button("AcceptButton", box);
		// Both accept buttons are bound to this box, and no Close button is added.
		box.acceptButton1.AddComponent<UIDialogBoxButton>().dialogBox = box;
		box.acceptLabel = Label("Label", box.acceptButton1.transform);
		box.acceptButton2 = Button("AcceptButton2", box);
		box.acceptButton2.AddComponent<UIDialogBoxButton>().dialogBox = box;
		// Only the second button's acceptValue is set, to 1; the first keeps its default.
		box.acceptButton2.GetComponent<UIDialogBoxButton>().acceptValue = 1;
		box.accept2Label = Label("Label", box.acceptButton2.transform);
		return box.gameObject;
	}

	static GameObject Ranking()
	{
		// The ranking reuses the shape of Helpers: a ScrollingPanel, a row prefab and the three
		// platform objects.
		AchievementScreenManagersc screen = Dialog<AchievementScreenManagersc>("UI Tournament Screen paihangbang");
		screen.playerRank = Label("Rank", screen);
		screen.playerName = Label("Name", screen);
		screen.percentComplete = Label("Stages", screen);
		screen.playerGrade = Label("Score", screen);
		screen.Touxiang = Sprite("Avatar", screen);
		screen.Touxiangframe = Sprite("Frame", screen);
		screen.panel = Make.Add<ScrollingPanel>("Panel", screen);
		screen.achievementEntry = Make.Prefab(ref rankRow, RankRow);
		screen.gameCenterButton = Make.Obj("Game Center", screen);
		screen.googlePlayButton = Make.Obj("Google Play", screen);
		screen.amazonAppStoreButton = Make.Obj("Amazon", screen);
		Button("AcceptButton", screen).AddComponent<UIbutton_sc>();
		Button("PLAYERSHOWOWN", screen).AddComponent<UIbutton_sc>();
		Close(screen);
		return screen.gameObject;
	}

	static GameObject RankRow()
	{
		AchievementEntryParamsc row = Make.Add<AchievementEntryParamsc>("Entry");
		row.rankLabel = Label("Rank", row);
		row.nameLabel = Label("Name", row);
		row.chaptersLabel = Label("Stages", row);
		row.scoreLabel = Label("Score", row);
		row.frame = Sprite("Frame", row);
		row.icon = Sprite("Avatar", row);
		// The row's background is a UISprite on the row object itself, not on a child.
		row.background = row.gameObject.AddComponent<UISprite>();
		Button("PLAYERSHOW", row).AddComponent<UIbutton_sc>();
		return row.gameObject;
	}

	/// <summary>The rules with the reward of each of the first ten ranks and of the player's rank.</summary>
	static GameObject Rules()
	{
		UItournamentguizeManager screen = Dialog<UItournamentguizeManager>("UI Tournament Rules");
		screen.pageShowtext = Label("Rules", screen);
		screen.dangqianzuigao = Label("Rank", screen);
		screen.histrorylishizuigao = Label("Best Rank", screen);
		// Three labels, "My Reward0" to "My Reward2", fill rewardRank[0..2], so that array needs
		// at least three slots.
		for (int i = 0; i < 3; i++) screen.rewardRank[i] = Label("My Reward" + i, screen);
		for (int i = 0; i < 10; i++)
		{
			// Rows are named "hguizetext1" to "hguizetext10"; each row's Rank label goes into
			// rewardText[i] on the screen, while its three reward labels stay on the row.
			GuizeRewadShow row = Make.Add<GuizeRewadShow>("hguizetext" + (i + 1), screen);
			screen.rewardText[i] = Label("Rank", row);
			row.zuanshi = Label("Crystals", row);
			row.jinbi = Label("Coins", row);
			row.jifen = Label("Arena Scores", row);
		}
		screen.sbarFram = Make.Add<UIScrollBar>("Scroll Bar", screen);
		screen.sbarkuang = screen.sbarFram.gameObject.AddComponent<UISprite>();
		screen.sbar = Sprite("Thumb", screen.sbarFram);
		Close(screen);
		return screen.gameObject;
	}

	/// <summary>A dialog's root, shown by WindowManager; prefabs are kept hidden until shown.</summary>
	static T Dialog<T>(string name) where T : Component
	{
		// Since Close takes a UIDialogBox and is called on the results of Dialog, each screen type
		// passed to Close must convert to UIDialogBox.
		T dialog = Make.Add<T>(name);
		dialog.gameObject.AddComponent<UIPanel>();
		// The root is deactivated before it is returned, so a prefab built here starts hidden.
		dialog.gameObject.SetActive(false);
		return dialog;
	}

	/// <summary>A button that opens the screen of the prefab.</summary>
	static GameObject Opens(string name, Component parent, GameObject prefab)
	{
		// For "Mail Button" this makes "Mail Button Opener"; the opener and the button are
		// siblings under parent.
		UIShowDialogBox opener = Make.Add<UIShowDialogBox>(name + " Opener", parent);
		opener.dialogToShow = prefab;
		opener.gameObject.SetActive(false);
		GameObject button = Button(name, parent);
		// dialogBox accepts the opener here and a real dialog in Close and Confirm, so the one
		// field serves both roles.
		button.AddComponent<UIDialogBoxButton>().dialogBox = opener;
		return button;
	}

	static GameObject Close(UIDialogBox dialog)
	{
		GameObject button = Button("Close Button", dialog);
		UIDialogBoxButton close = button.AddComponent<UIDialogBoxButton>();
		close.dialogBox = dialog;
		// Cancel marks this as the dismiss button of its dialog.
		close.action = UIDialogBoxButton.Action.Cancel;
		return button;
	}

	/// <summary>A tab of UIbuttonFriendlist_sc, with its background, text and tween.</summary>
	static GameObject Tab(string name, Component parent, string text)
	{
		UIbuttonFriendlist_sc tab = Make.Add<UIbuttonFriendlist_sc>(name, parent);
		tab.gameObject.AddComponent<BoxCollider>();
		// Each tab carries its own TweenPosition, and the text comes from the caller.
		tab.gameObject.AddComponent<TweenPosition>();
		tab.backgroundSprites = tab.gameObject.AddComponent<UISprite>();
		tab.buttontext = Label("Label", tab, text);
		return tab.gameObject;
	}

	static GameObject Button(string name, Component parent)
	{
		GameObject button = Make.Obj(name, parent);
		// The BoxCollider is what UICamera's raycast hits, so an object made without one gets no
		// taps.
		button.AddComponent<BoxCollider>();
		return button;
	}

	/// <summary>
	/// This overload forwards the transform, which then matches the Component overload above.
	/// </summary>
	static GameObject Button(string name, GameObject parent) { return Button(name, parent.transform); }

	static UISprite Sprite(string name, Component parent) { return Make.Add<UISprite>(name, parent); }

	static AudioSet Sound(string name, Component parent)
	{
		AudioSet sound = Make.Add<AudioSet>(name, parent);
		// The clip array is empty but not null.
		sound.m_clips = new AudioClip[0];
		return sound;
	}
}

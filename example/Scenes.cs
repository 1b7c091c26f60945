// The builders of the start's scenes: the first scene (the logo), Startup (the game's managers, kept
// across scene loads) and Title (the main menu), with the prefabs that they hand to the scripts.
using UnityEngine;

static class Scenes
{
	static GameObject uiRoot, tips, loading;

	/// <summary>The first scene: Bootstrap plays the logo and loads Startup.</summary>
	public static void First()
	{
		Bootstrap boot = Make.Add<Bootstrap>("Bootstrap");
		boot.camo = Make.Add<Camera>("Main Camera");
		boot.logo = Make.Obj("Logo");
		boot.texture_g3 = Make.Obj("G3", boot.logo.transform);
		boot.texture_quad = Make.Obj("Quad", boot.logo.transform);
	}

	/// <summary>ResourceMgr keeps its object across scene loads, and with it the managers under it.</summary>
	public static void Startup()
	{
		Load1 managers = Make.Add<Load1>("Managers");
		managers.gameObject.AddComponent<ResourceMgr>();
		Make.Add<GM>("GM", managers);
		Make.Add<BackendInterface>("BackendInterface", managers);
		Make.Add<Register>("Register", managers);
		TimeManager time = Make.Add<TimeManager>("TimeManager", managers);
		time.tilishangxian = 3;
		time.FuhuocishuShangxian = time.XiezhucishuShangxian = 1;
		test tests = Make.Add<test>("test", managers);
		tests.Tishiscreen = Make.Prefab(ref tips, TipsScreen);
		tests.Loadingscreen = Make.Prefab(ref loading, () => Make.Add<UIPanel>("UI Loading").gameObject);
		Make.Field(Make.Add<VersionManager>("VersionManager", managers), "versionString", "1.0.11");
		UIManager ui = Make.Add<UIManager>("UIManager", managers);
		ui.rootPrefab = Make.Prefab(ref uiRoot, () => UIRoot("UI Root Default (2D)").gameObject);
		ui.resultsUI = Level.Results();
		Make.Add<QualityControlManager>("QualityControlManager", managers);
		Make.Add<GameProgression>("GameProgression", managers);
		Make.Add<GoToPendingLevel>("GoToPendingLevel");
		Screens.Managers(managers);
		Social.Startup(managers);
	}

	/// <summary>The main menu under the scene's UI root.</summary>
	public static void Title()
	{
		UIMainMenu menu = Make.Add<UIMainMenu>("UI Main Menu", UIRoot("UI Root (2D)").transform.GetChild(0));
		menu.logobigring = Make.Obj("Logo Big Ring", menu).transform;
		menu.logosmallring = Make.Obj("Logo Small Ring", menu).transform;
		menu.playLabel = Make.Add<UILabel>("Play Label", Make.Obj("Play Button", menu).transform);
		menu.unlockBox = Make.Obj("Unlock Box", menu);
		menu.versionText = Make.Add<UILabel>("Version", menu);
		Screens.Menu(menu);
		Social.Menu(menu);
	}

	/// <summary>A UI root with its camera.</summary>
	static UIRoot UIRoot(string name)
	{
		UIRoot root = Make.Add<UIRoot>(name);
		Make.Add<Camera>("Camera", root).gameObject.AddComponent<UICamera>();
		return root;
	}

	/// <summary>test.Tishiscreen: a tip with one button.</summary>
	static GameObject TipsScreen()
	{
		UIConfirmationBox box = Make.Add<UIConfirmationBox>("UI Confirmation_sc_test");
		box.gameObject.AddComponent<UIPanel>();
		box.descriptionLabel = Make.Add<UILabel>("Description", box);
		box.title = Make.Obj("Title", box);
		box.titleLabel = Make.Add<UILabel>("Label", box.title.transform);
		box.acceptButton1 = Make.Obj("AcceptButton", box);
		box.acceptButton1.AddComponent<BoxCollider>();
		box.acceptButton1.AddComponent<UIDialogBoxButton>().dialogBox = box;
		box.acceptLabel = Make.Add<UILabel>("Label", box.acceptButton1.transform);
		box.acceptButton2 = Make.Obj("AcceptButton2", box);
		box.accept2Label = Make.Add<UILabel>("Label", box.acceptButton2.transform);
		return box.gameObject;
	}
}

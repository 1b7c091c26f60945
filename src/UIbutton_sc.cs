/*
 * Handles clicks for many UI buttons with one script. OnClick first branches on the inspector-set
 * UIBname enum, where only hf1 has a case. It then always branches again on the GameObject's exact
 * name, so the scene object's name decides most behaviour. Most branches write a context string
 * into Register.intance.where before starting a server coroutine on Register, Updateuserinfo,
 * Friend_ or Jingjichang. The AcceptButton_sure branch later reads that string to decide where to
 * navigate once a loading screen is up. State is shared through static fields and singleton
 * instances, and ChanggeTou reuses the enum for avatar and frame choices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance sits on each clickable button. Nothing in this class calls OnClick itself; it is
/// public so the UI event system can deliver the click.
/// </summary>
public class UIbutton_sc : MonoBehaviour {

	/// <summary>
	/// Picks behaviour by enum rather than by object name: hf1 in OnClick, b1–b8 and f1–f3 in
	/// ChanggeTou. Any value without a case, such as b0, does nothing in those switches.
	/// </summary>
	public enum UIbutton_scname{
		b0,
		b1,
		b2,
		b3,
		b4,
		b5,
		b6,
		b7,
		b8,
		f1,
		f2,
		f3,
		hf1
	}

	/// <summary>
	/// Set per button in the inspector; it is read on every click, so it can be changed at runtime.
	/// </summary>
	public UIbutton_scname UIBname;

	public static bool isgo_on;

	/// <summary>
	/// Every instance overwrites this in Awake, so with several buttons in a scene it points at
	/// whichever one ran Awake last.
	/// </summary>
	public static UIbutton_sc intance = null;

	private bool m_IsTabSelected;
	
	/// <summary>
	/// Cached in Start from the same GameObject. It is only used by the hf1 branch, so hf1 buttons
	/// must carry this component or that branch throws.
	/// </summary>
	private UIFriendzhuangbeixinxi m_ZhuangBeiXinXi;
	
	private void Awake()
	{
		intance = this;
	}

	private void Start()
	{
		// Start runs after Awake and before the first click, so the cache is filled before OnClick
		// can use it.
		m_ZhuangBeiXinXi = GetComponent<UIFriendzhuangbeixinxi>();
	}
	
	
	/// <summary>
	/// The two switches are not exclusive. An hf1 button still falls through to the name switch
	/// afterwards, and its name is matched case-sensitively against every case there.
	/// </summary>
	public void OnClick () {
		switch(UIBname)
		{
		case UIbutton_scname.hf1:
			// With zero or fewer assists left, only a notice prefab is spawned; nothing else in
			// this branch runs, including the Player_assist copy below.
			if(Register.intance.leftxiezhucishu<=0)
			{
				TutorialGameObject.Instance.CreatPrefab(TutorialGameObject.Instance.m_CiShuBuZu);
			}
			else
			{

				// The reset runs before this entry flags itself with m_IsTheButton, so the flag is
				// already set when selectList runs next.
				FriendsHelp2vManager.intance.CleanTheButtton();
				m_ZhuangBeiXinXi.m_IsTheButton = true;

				FriendsHelp2vManager.intance.selectList();


				// Toggle: a second click on the same entry deselects it. The background sprite and
				// the static m_IsFriendSelected flag always match m_BeSelected, and HaoDeActiveSet
				// runs only after the flag is updated.
				if (!m_ZhuangBeiXinXi.m_BeSelected)
				{
					m_ZhuangBeiXinXi.m_BeSelected = true;
					m_ZhuangBeiXinXi.background.spriteName = "buttonYellow_on";
					FriendsHelp2vManager.m_IsFriendSelected = true;
					FriendsHelp2vManager.intance.HaoDeActiveSet();
					Debug.Log("Set------------------------------------> true");
				}
				else
				{
					m_ZhuangBeiXinXi.m_BeSelected = false;
					m_ZhuangBeiXinXi.background.spriteName = "buttonBrown";
					FriendsHelp2vManager.m_IsFriendSelected = false;
					FriendsHelp2vManager.intance.HaoDeActiveSet();
					Debug.Log("Set------------------------------------> false");
				}
				// Runs on both select and deselect, copying this friend's five item IDs, id, name,
				// icon and YNfh into Player_assist statics. GetComponent returns the same
				// component as m_ZhuangBeiXinXi. YNfh is stored plus one, so 0 becomes 1.
				Player_assist.itemNowID[0] = GetComponent<UIFriendzhuangbeixinxi>().itemID_1;
				Player_assist.itemNowID[1] = GetComponent<UIFriendzhuangbeixinxi>().itemID_2;
				Player_assist.itemNowID[2] = GetComponent<UIFriendzhuangbeixinxi>().itemID_3;
				Player_assist.itemNowID[3] = GetComponent<UIFriendzhuangbeixinxi>().itemID_4;
				Player_assist.itemNowID[4] = GetComponent<UIFriendzhuangbeixinxi>().itemID_5;
				Player_assist.useridnow = GetComponent<UIFriendzhuangbeixinxi>().userid;
				Player_assist.usernamenow = GetComponent<UIFriendzhuangbeixinxi>().frname.text;
				Player_assist.playertouxiangnow = GetComponent<UIFriendzhuangbeixinxi>().icon.spriteName;
				Player_assist.YN_fhnow = GetComponent<UIFriendzhuangbeixinxi>().YNfh+1;
				
				// The tutorial advances only when the saved state equals the hash of this exact
				// step key; any other state leaves it alone.
				if (Singleton<InventoryManager>.Instance.GetotherData ("NowTutorialState") == Common_clamp.get_liner_hash ("Tutorial_4-1-2")) 
				{
					EventManager.RaiseOnChangeTurorialState();
				}
			}
			break;
		}

		switch(gameObject.name)
		{
		// The target key is itemName plus the next level. For example, an item "sword" at level 2
		// gives the key "sword3", whose currency and price go to Buycontinue. If Buycontinue
		// returns false, the shop for that currency opens instead.
		case "Quanghuabutton":
			// Set before Buycontinue so that whatever reads buywhat during the purchase sees this
			// value.
			Register.intance.buywhat = "shenjizhuangbei";
			if(Singleton<InventoryManager>.Instance.
			   Buycontinue(GM.intance.ReturnCurrentID(GM.intance.ItemKey[ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus(ArmoryEquipButton.itemName + "itemlevel")+1)].currency),
			            (uint)GM.intance.ItemKey[ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1)].price) )
			   {
				Debug.Log("************************************* :  "+ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1));
				if(GM.intance.ItemKey.ContainsKey(ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1))){
					
					// Only the key equal to the target key is acted on. The break ends the loop
					// after it, so at most one level is bought per click.
					foreach(string a in GM.intance.ItemsID.Keys)
					{
						if(a.Equals(ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1)))
						{
							String CurrentName_id;
							int ItemsID_abc=GM.intance.ItemsID[a];
							if(GM.intance.ItemKey[ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1).ToString()].currency=="g")
							{
								CurrentName_id="icon_coins";
							}
							else if(GM.intance.ItemKey[ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1).ToString()].currency=="z")
							{
								CurrentName_id="zuanshi";
							}
							else
							{
								CurrentName_id="jingjichang";
							}
							// Raises the stored level by one. Every read of the level after this
							// line sees the new value.
							Singleton<InventoryManager>.Instance.SetAchievementStatus       (ArmoryEquipButton.itemName + "itemlevel", Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1);
							Debug.Log("                           wuping            _id           :   "+ Singleton<InventoryManager>.Instance.GetAchievementStatus(ArmoryEquipButton.itemName + "itemlevel"));
							Debug.Log("                           wuping            _name          :   "+ ArmoryEquipButton.itemName);
							Stenmanager_sc.strensuccess = true;
							Stenmanager_sc.intance.Effect();
							// b is the new level, so b+1 names the level after it. Starting from
							// level 2, the purchase used key "sword3", and the message below
							// carries the price stored under "sword4".
							int b=Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel");
							// Builds a comma-separated record: a fixed prefix plus the localized
							// item name, a fixed currency label, that price, and the current
							// wallet.
							string WL="强化"+Localization.Localize( ArmoryEquipButton.itemName)+",金币,"+GM.intance.ItemKey[ArmoryEquipButton.itemName + (b+1)].price+","+Singleton<InventoryManager>.Instance.GetWallet();
							// Calls the current Android activity's BuyItem method with the record.
							// The using blocks release both Java references right after the call.
							using(AndroidJavaClass c= new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
							{
								using(AndroidJavaObject currentActivity = c.GetStatic<AndroidJavaObject>("currentActivity"))
								{
									currentActivity.Call("BuyItem",WL);
								}
							}
							break;
						}
					}
				}
			}
			else
			{
				test.intance.showShop(GM.intance.ReturnCurrentID(GM.intance.ItemKey[ArmoryEquipButton.itemName + (Singleton<InventoryManager>.Instance.GetAchievementStatus_items(ArmoryEquipButton.itemName + "itemlevel")+1)].currency));
			}
			// Runs on both the success and the shop path, so this button stays unclickable until
			// other code re-enables its collider.
			Stenmanager_sc.intance.qianghuabutton.GetComponent<Collider>().enabled = false;
			break;
		// Only sets a static flag; whatever polls it acts on the cancel.
		case "Cancel Button":
			Stenmanager_sc.strensuccessnext = true;
			break;
		case "DragDropItem1":
			Debug.Log("nowTutorialState is :                "+Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState"));
			Debug.Log("Now Hash is :                "+Common_clamp.get_liner_hash("Tutorial_2-1-2"));
			// Same tutorial rule as above, checked against a different step key.
			if(Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState")==Common_clamp.get_liner_hash("Tutorial_2-1-2"))
			{
				EventManager.RaiseOnChangeTurorialState();
			}
			break;


		case "PLAYERSHOW"://查看玩家信息界面的展示信息
			// The first matching context wins. The leaderboard test searches the whole scene, so
			// while that screen is open it takes priority even for a friend entry. Only that
			// branch sets where and the rank; the "Ach" branch also sets takePlayershowTforshow.
			if(GameObject.Find("UI Tournament Screen paihangbang(Clone)")!=null)
			{
				Debug.Log(1);
				Register.intance.where="askforinfo";
				test.intance.playerid =transform.parent.gameObject.GetComponent<AchievementEntryParamsc>().user_ID;
				test.intance.Paiming = transform.parent.gameObject.GetComponent<AchievementEntryParamsc>().mingcishow;

				test.intance.askforinfo_(transform.parent.gameObject.GetComponent<AchievementEntryParamsc>().user_ID);
			}
			else if(transform.parent.gameObject.name=="UI Friends Screen friendsxinxi(Clone)"||
			        transform.parent.gameObject.name=="UI Friends Screen friendsxinxiforsearch")
			{
				Debug.Log(2);
				test.intance.playerid = transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid;
				test.intance.askforinfo_(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid);

				Debug.Log(".................................:                 :            "+transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid);
			}
			else if(transform.parent.gameObject.name.Contains("Ach"))
			{
				Debug.Log(3);
				test.intance.playerid = transform.parent.gameObject.GetComponent<UIFriendzhuangbeixinxi>().userid;
				test.intance.askforinfo_(transform.parent.gameObject.GetComponent<UIFriendzhuangbeixinxi>().userid);
				test.intance.takePlayershowTforshow=true;
			}

			// Runs whichever branch matched, or none, so viewing another player always clears the
			// own-profile flag.
			test.intance.takePlayershowownT1 = false;
			break;
		case "PLAYERSHOWOWN":
			// PlayerPrefs.GetInt returns 0 when the key has never been saved, so the request then
			// asks for id 0.
			test.intance.askforinfo_(PlayerPrefs.GetInt("self_rankuser_id"));
			Register.intance.where="askforinfo";
			test.intance.takePlayershowownT1 = true;

			break;

		case "Back Arrow":
			// Clears both profile-view flags that the PLAYERSHOW cases set.
			test.intance.takePlayershowT = false;
			test.intance.takePlayershowownT = false;
			break;

		case "buttontest":
			test.intance.planehideT = true;
			break;

		case "backbuttontest":
			// Order matters: a blocked-term hit is reported first. An empty name reaches the
			// second message only if FindPingbiFonts returns empty for it. The update coroutine
			// starts only when both checks pass.
			if(test.intance.FindPingbiFonts(UIfriendxinxiBox.intance.username.text)!=string.Empty)
			{
				string message = String.Format(Localization.Localize("pingbiname"), test.intance.FindPingbiFonts(UIfriendxinxiBox.intance.username.text));
				string tipTitle = "   ";
				test.intance.TipsScreenshow(message,tipTitle);
 			}
			else if(UIfriendxinxiBox.intance.username.text==string.Empty)
			{
				string message = String.Format(Localization.Localize("pingbiname2"), test.intance.FindPingbiFonts(UIfriendxinxiBox.intance.username.text));
				string tipTitle = "   ";
				test.intance.TipsScreenshow(message,tipTitle);
			}
			else
			{
				// where is set before the coroutine starts, so the flow after the reply sees this
				// context.
				Register.intance.where="xiugainame";

				StartCoroutine(Updateuserinfo.dravanixUpdateName(UIfriendxinxiBox.intance.username.text));
			}
			break;
		case "cancelbutton":
			test.intance.planehideT = false;
			break;

		case "changetoubutton":
			ChanggeTou();
			break;

		case "nameInfoRanm":
			// Random.Range with ints excludes the upper bound, so each index lies in 0..Length-1.
			// An empty array yields index 0 and throws on access.
			string randomName = test.intance.randomusernameXing[UnityEngine.Random.Range(0, test.intance.randomusernameXing.Length)] + test.intance.randomusername[UnityEngine.Random.Range(0, test.intance.randomusername.Length)];
			// Writes both the label and the input field so the shown text and the edited value
			// stay the same.
			UIfriendxinxiBox.intance.username.text = randomName;
			UIfriendxinxiBox.intance.usernameInput.value = randomName;
			break;

		case "AcceptButton":
			// GameObject.Find only returns active objects; after SetActive(false) the dialog is no
			// longer found by later searches.
			if (GameObject.Find ("UI Confirmation_sc(Clone)")!=null) {
				GameObject.Find ("UI Confirmation_sc(Clone)").SetActive (false);
			}
			if(GameObject.Find("UI Tournament Screen paihangbang(Clone)")!=null)
			{
				// The leaderboard is refreshed only while its screen exists.
				StartCoroutine(Jingjichang.waitfresh());
			}
			break;
		case "reward_lingqu_liu":
			Application.Quit();
			break;
		case "reward_lingqu":
			Register.intance.where="reward_lingqu";
			// Mail ids below 100 claim an achievement reward; 100 and above claim a daily task.
			// For example, 42 calls vigossachievement(42) and 105 calls dravanixDaily_Task(105).
			// With the flag set, the mail is read instead.
			if(!Register.intance.m_isgonggaojiangli)
			{
				if(Register.intance.mail_id<100)
					StartCoroutine(Register.intance.vigossachievement((uint)Register.intance.mail_id));
				else
					StartCoroutine(Register.intance.dravanixDaily_Task((uint)Register.intance.mail_id));
			}
			else
			{
				StartCoroutine(Register.intance.vigossreadmail(Register.intance.mail_id));
			}
			break;
		case "Button - Info_paihang":
			StartCoroutine(Jingjichang.dravanixRank());
			break;
		case "Play Button":
			Singleton<TournamentManager>.Instance.StartTournament();
			break;
		case "xiezhuButton":
			StartCoroutine(Player_assist.vigossplayer_assist());
			break;
		case "rewarddailyButton":
			int clickNo = Register.intance.lianxuqiandao;
			// The collider is disabled before the request, so repeated taps cannot start a second
			// claim. The target is found by name: clickNo 3 gives "rewarddaily3".
			gameObject.GetComponent<BoxCollider>().enabled=false;

			StartCoroutine(Register.intance.vigossdaily_sign(clickNo, GameObject.Find("rewarddaily"+clickNo)));
			break;
		case "frsearch":
			Debug.Log("搜索好友"+FriendsScreenManager.intance.playerID.text);
			int result = 0;
			// On a parse failure result stays 0, so non-numeric text and the literal 0 both take
			// the error path. The later int.Parse re-reads text that has already parsed.
			int.TryParse(FriendsScreenManager.intance.playerID.text, out result);
		
			if(result != 0)
			{                   
				Register.intance.where = "Frindinfo";
				StartCoroutine(Updateuserinfo.dravanixFrindinfo(int.Parse(FriendsScreenManager.intance.playerID.text)));
			}
			else
			{
				Register.intance.dravanixInputerror("输入格式不正确");
		
			}
			break;
		case "mButton":
			// buttonlistSect holds one value at a time, so at most one of these three blocks runs
			// per click.
			if(FriendsScreenManager.intance.buttonlistSect == "ads")
			{
				// Only this direct path sets where to "Friend_invite"; the first-time path below
				// starts the same request without changing where.
				if(Register.intance.isrecommend_addfriend)
				{
					Debug.Log("haoyouhaoyouhaoou" +transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid);
					Register.intance.where = "Friend_invite";
					StartCoroutine(Register.intance.DravanixFriend_invite_add(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().mbuttonlabel,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().iconbutton,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().mbutton));
					
					
				}
				else
				{
					// A search result may be the player's own entry, so the self check comes first.
					// The flag is set only past it; later clicks then take the direct request path
					// above, which has no self check.
					if(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid == Singleton<BackendInterface>.Instance.GetUserID())
					{
						test.intance.TipsScreenshow("不能添加自己为好友", string.Empty);
					}
					else
					{
						Register.intance.isrecommend_addfriend =true;
						StartCoroutine(Register.intance.DravanixFriend_invite_add(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().mbuttonlabel,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().iconbutton,
					                                                        transform.parent.gameObject.GetComponent<FriendsxinxiPage>().mbutton));
					}
				}
			}
			// In this section the button sends to the friend, passing the button and its cooldown
			// objects to the request.
			if(FriendsScreenManager.intance.buttonlistSect == "fl")
			{
				Register.intance.where = "sendtili";
				Debug.Log("tilitilitilitilitilitilitilitilitilitilitilitilitilitili" +transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid);
				StartCoroutine(Register.intance.Vigossfriend_interactive(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().userid,
				                                                         transform.parent.gameObject.GetComponent<FriendsxinxiPage>().mbutton,
				                                                         transform.parent.gameObject.GetComponent<FriendsxinxiPage>().fasong_cd_obj,
				                                                         transform.parent.gameObject.GetComponent<FriendsxinxiPage>().fasong_cd));
			}
			// In this section the button claims a received mail, identified by Mailid and its
			// position Dijige.
			if(FriendsScreenManager.intance.buttonlistSect == "tm")
			{
				Register.intance.where = "jieshoutili";
				StartCoroutine(Friend_.vigossreadmail_tili(transform.parent.gameObject.GetComponent<FriendsxinxiPage>().Mailid, transform.parent.gameObject.GetComponent<FriendsxinxiPage>().Dijige));
			}
			break;
		case "buttonsq":
			Debug.Log("...................................."+UIfriendxinxiManager.intance.playerID.text);
			// Strips the fixed label prefix before int.Parse. Any other leftover text makes Parse
			// throw a FormatException.
			string tempString = UIfriendxinxiManager.intance.playerID.text.Replace("玩家ID：", string.Empty);
			Register.intance.where = "Friend_invite";
			StartCoroutine(Friend_.DravanixFriend_invite(int.Parse(tempString), "0"));
			break;
		case "refresh_tonet":
			Register.intance.where = "Friend_recommand";
			// The list parent is shown before the request, so the results have a visible place to
			// appear.
			FriendsScreenManager.intance.FxinxiParent.SetActive(true);
			StartCoroutine(Register.intance.DravanixFriend_recommand());
			break;
		case "Tilimail":
			FriendsScreenManager.intance.AddfrObj.SetActive(false);
			Register.intance.where = "friend_interactivemail";
			StartCoroutine(Friend_.vigossfriend_interactivemail());
			break;
		case "Shenqingslist":
			FriendsScreenManager.intance.AddfrObj.SetActive(false);
			Debug.Log("liuiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiii");
			break;
		case "accepButton":
			Register.intance.where = "tongyifriend";
			Debug.Log("tongyijiaweihaoyoutongyijiaweihaoyou" +transform.parent.parent.gameObject.GetComponent<FriendsxinxiPage>().Mailid);
			// These entries sit one level deeper, so the page component is read from the
			// grandparent, not the parent.
			StartCoroutine(Friend_.vigossreadmail_friend(transform.parent.parent.gameObject.GetComponent<FriendsxinxiPage>().Mailid,transform.parent.parent.gameObject.GetComponent<FriendsxinxiPage>().Dijige));
			break;
		case "accepunButton":
			Debug.Log("bububutongyijiaweihaoyoutongyijiaweihaoyou");
			Register.intance.where = "jujuefriend";
			StartCoroutine(Friend_.vigossdelmail_friend(transform.parent.parent.gameObject.GetComponent<FriendsxinxiPage>().Mailid,transform.parent.parent.gameObject.GetComponent<FriendsxinxiPage>().Dijige));
			break;
		case "Friendslist":
			FriendsScreenManager.intance.AddfrObj.SetActive(false);
			FriendsScreenManager.intance.FxinxiParent.SetActive(true);
			Register.intance.where = "Friends_list";
			StartCoroutine(Friend_.DravanixFriends_list());
			break;
		case "nextpageButton":
			FriendsScreenManager.intance.buttonnextEvent();
			break;
		case "uppageButton":
			FriendsScreenManager.intance.buttonupEvent();
			break;
			
		// Matches but does nothing, so this name triggers no other case.
		case "AcceptButton 2":
			break;
		case "AcceptButton_sure":
			Debug.Log("AcceptButton_sure                                         "+Register.intance.where);
			// return leaves OnClick entirely, so no loading-screen handling happens while that
			// screen exists.
			if (GameObject.Find ("UI ShenQingFHScreen (Clone)")!=null) {
				return;
			}
			// Acts only when a loading screen exists. It hides that screen, then navigates
			// according to where. Each matched branch clears where so a later confirmation cannot
			// repeat the move; an unmatched value leaves where unchanged.
			if(GameObject.Find("UI Loading(Clone)")!=null)
			{
				Debug.Log(",,,,,,,,,,,,,,,,,,,,,");
				test.intance.Loading_Screenunshow();
				if(Register.intance.where.Equals("jingjichangjiesu"))
				{	
					Debug.Log("....................                                ");
					Register.intance.where = string.Empty;
					Singleton<TournamentManager>.Instance.QuitTournament();
				}
				else if(Register.intance.where.Equals("dravanixArena_Chapter_Finish"))
				{
					// timeScale is restored to 1 before leaving, so the next scene does not start
					// paused or slowed.
					Time.timeScale = 1;
					Register.intance.where = string.Empty;
					Singleton<TournamentManager>.Instance.QuitTournament();
				}
				else if(Register.intance.where.Equals("dravanixRevive"))
				{	
					Debug.Log("....................    ...................                            ");
					// The continue cost is zeroed and the window stack cleared before the
					// tournament is quit.
					Singleton<TournamentManager>.Instance.costToContinue = 0;
					Singleton<WindowManager>.Instance.HideMask();
					Singleton<WindowManager>.Instance.clearStack();
					Register.intance.where = string.Empty;
					Singleton<TournamentManager>.Instance.QuitTournament();
				}
				else if(Register.intance.where.Equals("shenqinglist")||
				        Register.intance.where.Equals("Friends_list")||
				        Register.intance.where.Equals("Friend_recommand")||
				        Register.intance.where.Equals("friend_interactivemail")||
				        Register.intance.where.Equals("xinshouenter")||
						Register.intance.where.Equals("reward_lingqu")||
				        Register.intance.where.Equals("xiugaitouxiang"))
				{
					// Each listed context, several of them set elsewhere in this method, returns
					// to the Title scene and clears the window mask and stack.
					Debug.Log(",,,,,,,,,,,,,,,,,,,,,");
					Singleton<GameProgression>.Instance.GoToLevel("Title");
					Singleton<WindowManager>.Instance.HideMask();
					Singleton<WindowManager>.Instance.clearStack();
					Register.intance.where = string.Empty;
				}
				else if(Register.intance.where.Equals("commonguanka"))
				{
					Time.timeScale = 1;
					Singleton<GameProgression>.Instance.GoToLevel("LevelSelect");
					Debug.Log(".............................");
					Register.intance.where = string.Empty;
				}
				else if(Register.intance.where.Equals("exitshop"))
				{
					Debug.Log(".............................");
					Singleton<GameProgression>.Instance.GoToPreviousLevel();
					Register.intance.where = string.Empty;
				}
			}
			break;
		
		case "querenshengqing":
			Debug.Log(".....................querenshengqing"+Player_assist.useridnow);
			break;
		case "cancelshenqing":
			break;
		case "ZBdes":

			// Looks up the item by show_itemID to get its Name and Level. When StrenYes for that
			// name is 1, the description is formatted with fnctionvalue from key Name+Level, and
			// the title gets "Lv" plus the level: Name "X" at level 2 uses key "X2". Otherwise the
			// stored description is passed without Localize.
			GameObject dialogObject = Singleton<UIManager>.Instance.SpawnPrefab(UIFriendzhuangbeixinxi.intance.dialogboxObj);
			UIshowitemHFBox itemBox = dialogObject.GetComponent<UIshowitemHFBox>();
			itemBox.SetUpSprite(null,ItemDatabase.nowSpritename[GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name]);
			if(GM.intance.StrenYes[GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name]==1)
			{
				String description=string.Format(Localization.Localize(ItemDatabase.nowItemdes[GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name]),GM.intance.ItemKey[GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name+GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Level].fnctionvalue);
				itemBox.SetUp(description,"EndTournament","" ,Localization.Localize(GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name)+"Lv"+GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Level,null);
				
			}
			else
			{
				itemBox.SetUp(ItemDatabase.nowItemdes[GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name],"EndTournament","" ,Localization.Localize(GM.intance.ItemGetKey[GetComponent<ShowitemFH>().show_itemID].Name),null);
			}
			Singleton<WindowManager>.Instance.ShowDialog(itemBox);
			break;
			
		case "Back Arrow1":
			// Besides advancing the step, this stores 1 under "Tutorial_3".
			if (Singleton<InventoryManager>.Instance.GetotherData ("NowTutorialState") == Common_clamp.get_liner_hash ("Tutorial_3-2-5")) 
			{
				EventManager.RaiseOnChangeTurorialState();
				Singleton<InventoryManager>.Instance.SetotherData("Tutorial_3",1);
			}
			break;
		case "AcceptButton_HF":
			Register.intance.where = "haoyouxiezhu";
			Debug.Log("..............................                         ");
			test.intance.showTilisetscreen();
			break;
		case "levelstartback":
			break;
		case "levelstartaccept":
			// The assist flag is cleared before the level starts, so this start runs without a
			// helper.
			Register.intance.isassist = false;
			LevelSelectScreen.instance.GogoLevelnow (0);
			break;
		case "levelstartcancel":
			break;
		case "AcceptButtontmd":
			// During the tutorial the continue is handled locally with no server call. Otherwise
			// where is set to "dravanixRevive" and the revive request is sent with the current
			// cost; AcceptButton_sure later matches that value.
			if(TutorialGameObject.Instance.m_IsTutorialOn)
			{
				TournamentContinueDialog.intance.TutorialAccept();
				Singleton<TournamentManager>.Instance.JianShaoCostToContinue();
				EventManager.RaiseOnChangeTurorialState();
			}
			else
		    {
				Register.intance.where = "dravanixRevive";
				GlobalMethod.Instance.m_NengZhuanQuan = false;
				StartCoroutine(Jingjichang.dravanixRevive(Singleton<TournamentManager>.Instance.CostToContinue));
			}
		
			break;
		case "AcceptButton_fuhuo_pve":
			StartCoroutine (test.intance.PlayeffAndOut());
			break;
		// The second argument is the level's 1-based position: the first entry in levels gives
		// IndexOf 0 and sends 1. A name not in the array gives -1 and sends 0.
		case "AcceptButtonFuhuo_PVE":
			// The revive's price tier (LevelEnd.dijicifuhuo, capped as the offer shows it) in crystals.
			StartCoroutine(Jingjichang.dravanixRevive(GM.intance.guanqiaKey_pve[Mathf.Min(LevelEnd.dijicifuhuo, GM.intance.guanqiacount_pve)].Price,
				(uint)Array.IndexOf(Singleton<GameProgression>.Instance.levels, Application.loadedLevelName) + 1));
			break;
		case "AcceptButtonTili_PVE":
			// The first argument is this purchase's ordinal: two earlier buys send 3. The arena
			// path below takes the count from saved data and passes 888 instead of 1.
			StartCoroutine(Jingjichang.dravanixStrlengthrecover(Register.intance.com_tili_buycount + 1, 1));
			break;
		case "AcceptButtonTili":
			int recovertimes = (int)Singleton<InventoryManager>.Instance.GetotherData("strlength_buy_count")+1;
			StartCoroutine(Jingjichang.dravanixStrlengthrecover(recovertimes, 888));
			Debug.Log("               jingjichang"+recovertimes);
			break;

		case "buyDun":
			// The quantity is the objectives still missing. For example, unlocklevelneed 10 with 7
			// complete buys 3.
			StartCoroutine(Register.intance.vigossbuy_Goods(9, (uint)(test.unlocklevelneed - Singleton<ObjectivesManager>.Instance.ObjectivesComplete), "0"));
			break;
		case "Buy Notes_Coins":
			// These only set buy_what and raise refreshstart; whatever polls the flag does the
			// buying.
			Register.intance.buy_what="Coins";
			Register.intance.refreshstart=true;
			break;
		case "Buy Notes_Zuanshi":
			Register.intance.buy_what="Zuanshi";
			Register.intance.refreshstart=true;
			break;
		case "TaozhuangButton":
			test.intance.showtaozhuangScreen();
			break;
		case "Mianfeizuanshi":
			test.intance.showMianfeizuanshiScreen();
			break;
		case "OneKeyOk":
			// The tutorial step is checked first and advances even when the purchase that follows
			// falls back to the dialog.
			if (Singleton<InventoryManager>.Instance.GetotherData("NowTutorialState") == Common_clamp.get_liner_hash("Tutorial_Die_2-1")) {
				EventManager.RaiseOnChangeTurorialState();
			}
			// With at least 88 in the second wallet, goods 15 are bought straight away with flag
			// "1". Otherwise a confirmation is shown, and accepting it (value 0) buys with flag
			// "0".
			if (Singleton<InventoryManager>.Instance.GetWalletZuan () >= (uint)88) {
				StartCoroutine (Register.intance.vigossbuy_Goods (15, 1, "1"));
			} else {
				test.canshowshopT=true;
				GameObject TupshouscreenObj;
				TupshouscreenObj = (GameObject)Singleton<UIManager>.Instance.SpawnPrefab(test.intance.Tishiscreen_onekey);
				UIConfirmationBox_onekey tupscreen2;
				tupscreen2 = TupshouscreenObj.GetComponent<UIConfirmationBox_onekey>();
				// If the spawned prefab lacks this component, the dialog is never shown, but
				// canshowshopT stays set.
				if (tupscreen2!=null) {
					string title = Localization.Localize("des_onekey");
					tupscreen2.SetUp(title,"AcceptButton","CancelButton",string.Empty
					                 , new System.Action<int>((acceptValue) =>
					        {if (acceptValue == 0) {
								StartCoroutine (Register.intance.vigossbuy_Goods (15, 1, "0"));}}
						                                                             )); 
					Singleton<WindowManager>.Instance.ShowDialog(tupscreen2);
				}
			}

			break;

		case"tourn button duanhuan":
			if (Singleton<InventoryManager>.Instance.GetotherData("DuiHuanMa") == 1) {
				test.intance.TipsScreenshow("\n套装已领取！", "提示");
					
			} else {
				AndroidAPP.intance.ScreenKeyboardOpen ();
			}
			break;
		}
	}

	/// <summary>
	/// Not called in this method. obj must have children named "Icon1" and "BG", or FindChild
	/// returns null and the following call throws.
	/// </summary>
	public void dailyRewardSet(string setcoin,int setcoincoint,GameObject obj){
		UIrewarddailymanager.intance.rewardtext.text=string.Format(Localization.Localize("rewardtext"),setcoincoint);
		UIrewarddailymanager.intance.Xianshi();
		UIrewarddailymanager.intance.coins.spriteName=setcoin;
		obj.transform.FindChild ("Icon1").gameObject.SetActive(true);
		obj.transform.FindChild ("BG").GetComponent<UISkewedSprite> ().spriteName="buttonSliced";
	}

	/// <summary>
	/// Avatar buttons b1–b8 send an icon id to the server and store two numbers: the 0–7 slot under
	/// "touxiangbackinfo" and the icon id under "touxianginfo". For example, b3 sends 8 with slot
	/// 2. Frame buttons f1, f2 and f3 save frame 0, 2 and 1.
	/// </summary>
	void ChanggeTou(){
		// Set first so the reply handling, and a later AcceptButton_sure, see the avatar-change
		// context.
		Register.intance.where = "xiugaitouxiang";
		UIfriendxinxiManager.intance.xinxinboxT = true;
		switch(UIBname){
		case UIbutton_scname.b1:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(0));
			UIfriendxinxiBox1.intance.touxiangInfo = 0;
			test.intance.touxiangInfo = 0;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b2:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(4));
			UIfriendxinxiBox1.intance.touxiangInfo = 1;
			test.intance.touxiangInfo = 4;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b3:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(8));
			UIfriendxinxiBox1.intance.touxiangInfo = 2;
			test.intance.touxiangInfo = 8;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b4:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(10));
			UIfriendxinxiBox1.intance.touxiangInfo = 3;
			test.intance.touxiangInfo = 10;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b5:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(2));
			UIfriendxinxiBox1.intance.touxiangInfo = 4;
			test.intance.touxiangInfo = 2;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b6:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(5));
			UIfriendxinxiBox1.intance.touxiangInfo = 5;
			test.intance.touxiangInfo = 5;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b7:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(1));
			UIfriendxinxiBox1.intance.touxiangInfo = 6;
			test.intance.touxiangInfo = 1;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.b8:
			StartCoroutine(Updateuserinfo.dravanixUpdateicon(6));
			UIfriendxinxiBox1.intance.touxiangInfo = 7;
			test.intance.touxiangInfo = 6;
			Singleton<InventoryManager>.Instance.SetAchievementStatus("touxiangbackinfo", UIfriendxinxiBox1.intance.touxiangInfo);
			break;
		case UIbutton_scname.f1:
			test.intance.planehideT = false;
			Singleton<InventoryManager>.Instance.
				SetUser("touxiangframe", 0);
			
			UIfriendxinxiBox2.intance.SelectSet();
			// Each frame case also closes an open confirmation dialog, using the same
			// Find-then-hide step as AcceptButton.
			if (GameObject.Find ("UI Confirmation_sc(Clone)")!=null) {
				GameObject.Find ("UI Confirmation_sc(Clone)").SetActive (false);
			}

			break;
		case UIbutton_scname.f2:
			test.intance.planehideT = false;
			Singleton<InventoryManager>.Instance.
				SetUser("touxiangframe", 2);
			
			UIfriendxinxiBox2.intance.SelectSet();
			if (GameObject.Find ("UI Confirmation_sc(Clone)")!=null) {
				GameObject.Find ("UI Confirmation_sc(Clone)").SetActive (false);
			}

			break;
		case UIbutton_scname.f3:
			test.intance.planehideT = false;
			Singleton<InventoryManager>.Instance.
				SetUser("touxiangframe", 1);
			
			UIfriendxinxiBox2.intance.SelectSet();
			if (GameObject.Find ("UI Confirmation_sc(Clone)")!=null) {
				GameObject.Find ("UI Confirmation_sc(Clone)").SetActive (false);
			}

			break;
		}
		// Runs after every case, including frames and unmatched values, so "touxianginfo" is
		// rewritten with whatever test.intance.touxiangInfo holds at that moment.
		Singleton<InventoryManager>.Instance.SetAchievementStatus("touxianginfo", test.intance.touxiangInfo);

	}

	private IEnumerator testwait()
	{
		yield return new WaitForSeconds(1);
		Debug.Log("------------------------------------------------>tttttttttttttttttttttttttttttttttttttttttttttttttttttt");
	}
    
}

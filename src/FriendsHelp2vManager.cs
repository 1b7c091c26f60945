/*
 * Builds a scrolling list of helper entries inside a dialog, one entry per assist player. Start
 * fills the list in one of two ways: five fixed sample entries during one tutorial step, or
 * entries built from the Player_assist arrays. Start also picks which store button to show. Each
 * entry carries a UIFriendzhuangbeixinxi component, and selectList and CleanTheButtton reset its
 * m_IsTheButton and m_BeSelected flags across all children of Parent_ach. HaoDeActiveSet sets the
 * confirm button's look and collider from the shared static m_IsFriendSelected and the remaining
 * assist count in Register.
 */
using System;
using UnityEngine;

public class FriendsHelp2vManager : UIDialogBox
{
	/// <summary>
	/// Set in Start, so it refers to the most recently started instance and is null before any
	/// Start has run.
	/// </summary>
	public static FriendsHelp2vManager intance;

	public GameObject Parent_ach;

	public static int completeLevel;

	public UILabel CouldxiezhuTimes;

	public UISkewedSprite haode;

	public GameObject haodeButton;

	public GameObject achievementEntry;

	public ScrollingPanel panel;

	public Transform spacer;

	/// <summary>
	/// Cleared in OnEnable each time the dialog is enabled, and read by HaoDeActiveSet.
	/// </summary>
	public static bool m_IsFriendSelected;

	public static int friendsCount = 3;

	public GameObject gameCenterButton;

	public GameObject googlePlayButton;

	public GameObject amazonAppStoreButton;

	/// <summary>
	/// Resets every child of Parent_ach to the brown sprite and to unselected. Children whose
	/// m_IsTheButton is true are skipped and keep their current look. Every child is expected to
	/// carry a UIFriendzhuangbeixinxi component.
	/// </summary>
	public void selectList()
	{
		for (int i = 0; i < this.Parent_ach.transform.childCount; i++)
		{
			if (!this.Parent_ach.transform.GetChild(i).gameObject.GetComponent<UIFriendzhuangbeixinxi>().m_IsTheButton)
			{
				this.Parent_ach.transform.GetChild(i).gameObject.GetComponent<UIFriendzhuangbeixinxi>().background.spriteName = "buttonBrown";
				this.Parent_ach.transform.GetChild(i).gameObject.GetComponent<UIFriendzhuangbeixinxi>().m_BeSelected = false;
			}
		}
	}

	/// <summary>
	/// Clears m_IsTheButton on every child, so a later selectList call resets all of them.
	/// </summary>
	public void CleanTheButtton()
	{
		for (int i = 0; i < this.Parent_ach.transform.childCount; i++)
		{
			this.Parent_ach.transform.GetChild(i).gameObject.GetComponent<UIFriendzhuangbeixinxi>().m_IsTheButton = false;
		}
	}

	/// <summary>
	/// Adds five entries with fixed sample names, avatars and equipment numbers. It then arranges
	/// them and selects the first, index 0. Start calls this instead of pageFor on the tutorial
	/// path.
	/// </summary>
	public void pageForTutorial()
	{
		GameObject firstEntry = null;
		for (int i = 0; i < 5; i++)
		{
			GameObject entry = NGUITools.AddChild(this.panel.gameObject, this.achievementEntry);
			if (i == 0)
			{
				firstEntry = entry;
			}
			entry.name = "Ach" + i.ToString("00");
			UIFriendzhuangbeixinxi helper = entry.GetComponentInChildren<UIFriendzhuangbeixinxi>();
			if (i == 3)
			{
				helper.Setup(string.Empty, "黄蜂侠", "99关", "10000", "UI_Heroes_Frame_01", "UI_PlayerAvatar_6", 6, 7, 9, 8, 16, 12345, 0);
			}
			if (i == 4)
			{
				helper.Setup(string.Empty, "JOKER", "99关", "10000", "UI_Heroes_Frame_01", "UI_PlayerAvatar_9", 29, 41, 92, 26, 16, 12346, 0);
			}
			if (i == 0)
			{
				helper.Setup(string.Empty, "红心王子", "99关", "10000", "UI_Heroes_Frame_01", "UI_PlayerAvatar_9", 29, 41, 92, 26, 18, 12347, 0);
			}
			if (i == 1)
			{
				helper.Setup(string.Empty, "米迦勒", "99关", "10000", "UI_Heroes_Frame_01", "UI_PlayerAvatar_7", 32, 67, 92, 101, 22, 12348, 0);
			}
			if (i == 2)
			{
				helper.Setup(string.Empty, "路西法", "99关", "10000", "UI_Heroes_Frame_01", "UI_PlayerAvatar_10", 52, 27, 87, 30, 15, 12349, 0);
			}
			ScrollingPanelContents entryContents = entry.GetComponentInChildren<ScrollingPanelContents>();
			if (entryContents)
			{
				entryContents.scrollingPanel = this.panel.gameObject.GetComponent<ScrollingPanel>();
			}
		}
		this.panel.ArrangeChildren();
		this.panel.SelectChild(firstEntry, true);
	}

	/// <summary>
	/// Adds one entry for each index in [pagestart, pageend) from the Player_assist arrays, which
	/// must hold at least pageend items, then arranges the panel. The shown rank is i + 1, so index
	/// 0 displays as 1.
	/// </summary>
	public void pageFor(int pagestart, int pageend)
	{
		Debug.Log("                       page                :" + pageend);
		GameObject firstEntry = null;
		for (int i = pagestart; i < pageend; i++)
		{
			GameObject entry = NGUITools.AddChild(this.panel.gameObject, this.achievementEntry);
			if (i == 0)
			{
				firstEntry = entry;
			}
			entry.name = "Ach" + i.ToString("00");
			UIFriendzhuangbeixinxi helper = entry.GetComponentInChildren<UIFriendzhuangbeixinxi>();
			if (helper)
			{
				// When the nickname is empty, the user id is shown as the name; otherwise the
				// nickname is shortened by test.intance.CutUsername.
				if (!Player_assist.nick_name[i].Equals(string.Empty))
				{
					helper.Setup((i + 1).ToString(), test.intance.CutUsername(Player_assist.nick_name[i]), "99关", "10000", string.Empty, Player_assist.icon_id[i], Player_assist.user_equip_head[i], Player_assist.user_equip_body[i], Player_assist.user_equip_weapon[i], Player_assist.user_equip_shield[i], Player_assist.user_equip_trail[i], Player_assist.userid[i], Player_assist.is_friend[i]);
				}
				else
				{
					helper.Setup((i + 1).ToString(), Player_assist.userid[i].ToString(), "99关", "10000", string.Empty, Player_assist.icon_id[i], Player_assist.user_equip_head[i], Player_assist.user_equip_body[i], Player_assist.user_equip_weapon[i], Player_assist.user_equip_shield[i], Player_assist.user_equip_trail[i], Player_assist.userid[i], Player_assist.is_friend[i]);
				}
			}
			ScrollingPanelContents entryContents = entry.GetComponentInChildren<ScrollingPanelContents>();
			if (entryContents)
			{
				entryContents.scrollingPanel = this.panel.gameObject.GetComponent<ScrollingPanel>();
			}
		}
		this.panel.ArrangeChildren();
	}

	/// <summary>
	/// Destroys every child of the object named "Panel" except the first (index 0). Unity's Destroy
	/// takes effect at the end of the frame, so the child count stays stable while the loop runs.
	/// </summary>
	public void resetPage()
	{
		for (int i = 1; i < GameObject.Find("Panel").transform.GetChildCount(); i++)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Panel").transform.GetChild(i).gameObject);
		}
	}

	public void HaoDeActiveSet()
	{
		// The button stays usable while assists remain or while no friend is picked. It is greyed
		// and its collider turned off only when a friend is selected and the remaining count is
		// zero or less.
		if (Register.intance.leftxiezhucishu > 0 || !FriendsHelp2vManager.m_IsFriendSelected)
		{
			this.haode.spriteName = "buttonGreen";
			this.haodeButton.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			this.haode.spriteName = "buttonBlueGrey";
			this.haodeButton.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void OnEnable()
	{
		FriendsHelp2vManager.m_IsFriendSelected = false;
	}

	private void Start()
	{
		FriendsHelp2vManager.intance = this;
		this.CouldxiezhuTimes.text = "今日可协助次数 " + Register.intance.leftxiezhucishu;
		// TutorialState 5 on the EasyBounce level shows the sample list; otherwise the list length
		// comes from Register.intance.haoyouxiezhucount.
		if (Singleton<InventoryManager>.Instance.GetotherData("TutorialState") == 5u && TutorialGameObject.Instance.TutorialLevelName == "EasyBounce")
		{
			this.pageForTutorial();
		}
		else
		{
			Debug.Log("                       page                :");
			this.pageFor(0, Register.intance.haoyouxiezhucount);
		}
		// Start hides the Game Center button, then shows exactly one of the Amazon and Google Play
		// buttons, depending on the billing platform.
		this.gameCenterButton.SetActive(false);
		if (Unibiller.BillingPlatform == Unibill.Impl.BillingPlatform.AmazonAppstore)
		{
			this.amazonAppStoreButton.SetActive(true);
			this.googlePlayButton.SetActive(false);
		}
		else
		{
			this.amazonAppStoreButton.SetActive(false);
			this.googlePlayButton.SetActive(true);
		}
	}

	private void Update()
	{
	}

	public override void Accept(int value)
	{
		// Value 1 opens the platform achievements view instead of the base dialog handling.
		if (value == 1)
		{
			PlatformTools.Instance.ShowAchievements();
		}
		else
		{
			base.Accept(value);
		}
	}
}

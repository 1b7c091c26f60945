using UnityEngine;

/// <summary>
/// One helper on the helper list: name, avatar, the five items the helper wears and whether the
/// helper is a friend; UIbutton_sc (hf1) selects it.
/// </summary>
public class UIFriendzhuangbeixinxi : MonoBehaviour
{
	public static UIFriendzhuangbeixinxi intance;

	public UISprite background;
	public UILabel frname;
	public UISprite icon;
	/// <summary>
	/// The item description dialog that the helper screen's items open.
	/// </summary>
	public GameObject dialogboxObj;

	public int itemID_1;
	public int itemID_2;
	public int itemID_3;
	public int itemID_4;
	public int itemID_5;
	public int userid;
	/// <summary>
	/// 1 when the helper is already a friend.
	/// </summary>
	public int YNfh;

	public bool m_BeSelected;
	public bool m_IsTheButton;

	void Awake()
	{
		intance = this;
	}

	public void Setup(string rank, string name, string chapters, string score, string frameSprite, string iconSprite, int head, int body, int weapon, int shield, int trail, int user_id, int isFriend)
	{
		frname.text = name;
		icon.spriteName = iconSprite;
		itemID_1 = head;
		itemID_2 = body;
		itemID_3 = weapon;
		itemID_4 = shield;
		itemID_5 = trail;
		userid = user_id;
		YNfh = isFriend;
	}
}

using UnityEngine;

public class UIFriendzhuangbeixinxi : MonoBehaviour
{
	public static UIFriendzhuangbeixinxi intance;

	public UISprite background;
	public UILabel frname;
	public UISprite icon;
	public GameObject dialogboxObj;

	public int itemID_1;
	public int itemID_2;
	public int itemID_3;
	public int itemID_4;
	public int itemID_5;
	public int userid;
	public int YNfh;

	public bool m_BeSelected;
	public bool m_IsTheButton;

	void Awake()
	{
		intance = this;
	}

	public void Setup(string rank, string name, string chapters, string score, string frameSprite, string iconSprite, int head, int body, int weapon, int shield, int trail, int user_id, int isFriend)
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Register : MonoBehaviour
{
	public static Register intance;
	public static Dictionary<int, string> m_PurchaseItemDic = new Dictionary<int, string>();

	/// <summary>
	/// Names the flow a server reply or the shared confirm button belongs to; cleared to empty once handled.
	/// </summary>
	public string where = string.Empty;
	public string buy_what = string.Empty;
	public string buywhat = string.Empty;
	public string Itemname = string.Empty;
	public bool buy_Zuanshi;
	public bool is_Coins;
	public bool shopClick;
	public bool refreshstart;
	public bool isassist;
	public bool isgonggao;
	public bool m_isgonggaojiangli;
	public bool isloadpaihangban;
	public bool isrecommend_addfriend;
	public bool isxinshouyindao;
	public bool GetZhoukabuy;
	public int GetZhoukadays;
	public int Zhoukaleft_days;
	public int com_tili_buycount;
	public int haoyouxiezhucount;
	public int leftxiezhucishu;
	public int jieshoutilicount;
	public int lianxuqiandao;
	public int paihangbangcount;
	public int zuigaomuqianpaiming;
	public string jingjichangzuigaopaiming = string.Empty;
	public ulong mail_id;
	public bool[] islingqu;
	public string[] strhaoyou_tuijian_nickname;
	public int[] strhaoyou_tuijian_userid;
	public string[] strhaoyou_add_touxiang;
	public GameObject Userinfo_;

	void Awake ()
	{
		intance = this;
	}

	public string Getproductid ()
	{
		throw new System.NotImplementedException();
	}

	public void resultmaneger (uint cmd_result, string type)
	{
		throw new System.NotImplementedException();
	}

	public void dravanixInputerror (string message)
	{
		throw new System.NotImplementedException();
	}

	public void PurchaseCompleted (int count)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator vigossdaily_sign (int day, GameObject rewardObj)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator vigossbuy_Goods (int goods_id, uint count, string type)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator vigossachievement (uint achievement_id)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator dravanixDaily_Task (uint task_id)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator vigossreadmail (ulong mail_id)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator dravanixUpdateActivity_Status (uint activity_id, uint status)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator DravanixFriend_recommand ()
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator DravanixFriend_invite_add (int user_id, UILabel buttonLabel, UISprite buttonIcon, GameObject button)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator Vigossfriend_interactive (int user_id, GameObject button, GameObject cdObj, UILabel cdLabel)
	{
		throw new System.NotImplementedException();
	}
}

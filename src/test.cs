using System.Collections;
using UnityEngine;

public class test : MonoBehaviour
{
	public delegate void testdelegateHandle();

	public static test intance;

	public static bool canshowshopT;
	public static int deadtimes;
	public static int unlocklevelneed;

	public event testdelegateHandle testEvent;

	public GameObject Tishiscreen;
	public GameObject Tishiscreen_onekey;
	public GameObject Loadingscreen;

	public string[] touxiangSpriteName;
	public string[] randomusername;
	public string[] randomusernameXing;

	public int touxiangInfo;
	public string username;
	public int playerid;
	public string playername;
	public string iconplayer;
	public string Paiming;
	public string Teshuguanqia;

	public int levelstationcount;
	public int levelstationcheck;

	public bool buysuccessful;
	public bool changenameT;
	public bool HadClearS;
	public bool haoyouxiezhuT;
	public bool levelstartacceptT;
	public bool planehideT;
	public bool resetnowT;
	public bool takePlayershowT;
	public bool takePlayershowTforshow;
	public bool takePlayershowownT;
	public bool takePlayershowownT1;

	void Awake()
	{
		intance = this;
	}

	public void eventGo()
	{
		if (testEvent != null)
		{
			testEvent();
		}
	}

	public string GetUserName()
	{
		return username;
	}

	/// <summary>
	/// A name as the lists show it: without the "sbl" ending, at most six characters.
	/// </summary>
	public string CutUsername(string name)
	{
		string text = string.Empty;
		if (name != null)
		{
			text = name;
		}
		if (text.Length >= 3 && text.Substring(text.Length - 3) == "sbl")
		{
			text = text.Substring(0, text.Length - 3);
		}
		if (text.Length > 6)
		{
			text = text.Substring(0, 6);
		}
		return text;
	}

	public string FindPingbiFonts(string name)
	{
		throw new System.NotImplementedException();
	}

	public bool HaveBoughttthis(int goodsId)
	{
		throw new System.NotImplementedException();
	}

	public void UnlockLevelGate()
	{
		throw new System.NotImplementedException();
	}

	/// <summary>
	/// A tip with one button, over whatever the screen shows.
	/// </summary>
	public void TipsScreenshow(string content, string title)
	{
		UIConfirmationBox tips = Singleton<UIManager>.Instance.SpawnPrefab(Tishiscreen).GetComponent<UIConfirmationBox>();
		tips.SetUp(content, "AcceptButton", null, title, null);
		Singleton<WindowManager>.Instance.ShowDialog(tips);
	}

	/// <summary>
	/// Covers the screen while a request is on its way.
	/// </summary>
	public void Loading_Screenshow()
	{
		Singleton<UIManager>.Instance.SpawnPrefab(Loadingscreen).SetActive(true);
	}

	public void Loading_Screenunshow()
	{
		Singleton<UIManager>.Instance.SpawnPrefab(Loadingscreen).SetActive(false);
	}

	public void askforinfo_(int userId)
	{
		throw new System.NotImplementedException();
	}

	public void copyRoot()
	{
		throw new System.NotImplementedException();
	}

	public void showPlayers(string head, string body, string weapon, string shield, string trail)
	{
		throw new System.NotImplementedException();
	}

	public void showShop(int currencyId)
	{
		throw new System.NotImplementedException();
	}

	public void showFHscreen()
	{
		throw new System.NotImplementedException();
	}

	public void showTilisetscreen()
	{
		throw new System.NotImplementedException();
	}

	public void showtaozhuangScreen()
	{
		throw new System.NotImplementedException();
	}

	public void showMianfeizuanshiScreen()
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator addcountforAni(int from, int to, UILabel label, int index)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator PlayeffAndOut()
	{
		throw new System.NotImplementedException();
	}
}

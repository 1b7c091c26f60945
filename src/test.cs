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
	public GameObject FHscreen;
	public GameObject shopScreen;
	public GameObject taozhuangScreen;
	public GameObject mianfeizuanshiScreen;
	public GameObject tilisetScreen;
	public GameObject playerShow;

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

	/// <summary>
	/// A name taken on the profile (changenameT) goes to the server as it is kept; the flag clears
	/// as the request leaves.
	/// </summary>
	void Update()
	{
		if (changenameT)
		{
			StartCoroutine(Updateuserinfo.dravanixUpdateName(username));
		}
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

	/// <summary>
	/// The first blocked word (GM.zikuList holds their hashes) found in the name; string.Empty when
	/// there is none.
	/// </summary>
	public string FindPingbiFonts(string name)
	{
		for (int start = 0; start < name.Length; start++)
		{
			for (int length = 1; start + length <= name.Length; length++)
			{
				if (GM.intance.zikuList.Contains(Common_clamp.get_liner_hash(name.Substring(start, length), 0)))
				{
					return name.Substring(start, length);
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// True while the pack can still be bought: some item of it is not owned yet.
	/// </summary>
	public bool HaveBoughttthis(int goodsId)
	{
		foreach (string itemId in GM.intance.goodsKey[goodsId].item_list.Split(','))
		{
			if (!Singleton<InventoryManager>.Instance.GetOwnedItems().ContainsKey(GM.intance.ItemGetKey[int.Parse(itemId)].Name))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The level gate that asks for unlocklevelneed objectives is open from now on.
	/// </summary>
	public void UnlockLevelGate()
	{
		Singleton<InventoryManager>.Instance.SetotherData("LevelGate", unlocklevelneed);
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
		StartCoroutine(Updateuserinfo.dravanixUserInfo(userId));
	}

	/// <summary>
	/// Puts up the knight of the player show; it goes with the screen it shows over.
	/// </summary>
	public void copyRoot()
	{
		Singleton<UIManager>.Instance.SpawnPrefab(playerShow);
	}

	/// <summary>
	/// Dresses the player show's knight: each slot (Head, Body, Weapon, Shield, Trail) shows its item.
	/// </summary>
	public void showPlayers(string head, string body, string weapon, string shield, string trail)
	{
		Transform knight = Singleton<UIManager>.Instance.SpawnPrefab(playerShow).transform;
		string[] items = { head, body, weapon, shield, trail };
		for (int i = 0; i < items.Length; i++)
		{
			knight.FindChild(((ItemDatabase.AttachPoint)i).ToString()).GetComponent<UISprite>().spriteName = items[i];
		}
	}

	/// <summary>
	/// The shop of coins and crystals, for a price the wallet of that currency cannot pay.
	/// </summary>
	public void showShop(int currencyId)
	{
		ShowScreen(shopScreen);
	}

	/// <summary>
	/// The helpers to choose from for the level.
	/// </summary>
	public void showFHscreen()
	{
		Singleton<WindowManager>.Instance.ShowDialog(Singleton<UIManager>.Instance.SpawnPrefab(FHscreen).GetComponent<UIDialogBox>());
	}

	/// <summary>
	/// The offer to buy stamina.
	/// </summary>
	public void showTilisetscreen()
	{
		ShowScreen(tilisetScreen);
	}

	/// <summary>
	/// The suit packs.
	/// </summary>
	public void showtaozhuangScreen()
	{
		ShowScreen(taozhuangScreen);
	}

	/// <summary>
	/// The free crystals.
	/// </summary>
	public void showMianfeizuanshiScreen()
	{
		ShowScreen(mianfeizuanshiScreen);
	}

	void ShowScreen(GameObject prefab)
	{
		Singleton<WindowManager>.Instance.ShowDialog(Singleton<UIManager>.Instance.SpawnPrefab(prefab).GetComponent<UIDialogBox>());
	}

	/// <summary>
	/// Counts a label up from one number to the other in ten steps over half a second.
	/// </summary>
	public IEnumerator addcountforAni(int from, int to, UILabel label, int index)
	{
		for (int step = 1; step <= 10; step++)
		{
			yield return new WaitForSeconds(0.05f);
			label.text = (from + (to - from) * step / 10).ToString();
		}
	}

	/// <summary>
	/// A revive potion, when one is left: its effect plays for a moment, then one potion is used and
	/// the revive dialog closes, which puts the knight back at its checkpoint (UITournamenttili.OnDisable).
	/// </summary>
	public IEnumerator PlayeffAndOut()
	{
		if (TimeManager.intance.Fuhuocishu <= 0)
		{
			yield break;
		}
		yield return new WaitForSeconds(0.5f);
		TimeManager.intance.Fuhuocishu--;
		resetnowT = true;
		UIDialogBoxButton_changeName.intance.Closethescreen();
	}
}

/*
 * Bridges the game and the Android activity. Start caches the current Unity player activity, and
 * the public wrappers forward purchase requests and analytics messages to Java methods of the same
 * names on it. The callback methods take string messages back from the Java side:
 * AndroidTanchukuangCallBack turns popup keys into purchase requests or quits, and
 * BuyThingCallBack parses a purchase id, grants coins, revives, a weekly card or an outfit, and
 * reports the sale. BuyThingFail shows a tip, and AndroidCallBack checks a redemption code. Grants
 * go through the singletons InventoryManager, TimeManager and test.intance.
 */
using UnityEngine;

public class AndroidAPP : MonoBehaviour
{
    /// <summary>
    /// Set only by Start. Every wrapper that calls into Java through this field needs Start to have
    /// run first.
    /// </summary>
    AndroidJavaObject activity;
    /// <summary>
    /// Points to the instance whose Start ran most recently.
    /// </summary>
    public static AndroidAPP intance;
    // Use this for initialization
    void Start()
    {
        intance = this;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void BuyThings_new(int icon, int num, int rmb,bool isPause )
    {
        // Only icon and num go into the comma-joined payload, so icon 7 and num 1 give 7,1.
        string data = icon.ToString()+","+num.ToString();
         activity.Call("BuyThings", data );
    }

    /// <summary>
    /// inputstring keeps the last text given to AndroidCallBack and inputKey the last text given to
    /// AndroidCallBackforKeys. Both are static so other scripts can read them.
    /// </summary>
    public static string inputstring = string.Empty;
    public static string inputKey = string.Empty;
    /// <summary>
    /// Maps a popup key to a purchase request. buyzhaoyun and any unlisted key do nothing.
    /// </summary>
    void AndroidTanchukuangCallBack(string info)
    {
        switch (info)
        {
            case "shibaitanchu":
                BuyThings_new(7, 1, 4, true);
                break;
            case "shiqilantanchu":
                BuyThings_new(3, 1, 1, false);
                break;
            case "teshuzhangtanchu":
                BuyThings_new(8, 1, 2, true);
                break;
            case "teshuquxiao":
                BuyThings_new(10, 1, 2, true);
                break;
            case "buyzhaoyun":
                break;
            case "tuichutanchu":
                // Prefs are saved before quitting so pending changes are written to storage.
                PlayerPrefs.Save();
                Application.Quit();
                break;
        }
    }
    /// <summary>
    /// 购买成功后返回调用
    /// </summary>
    public void BuyThingCallBack(string info)
    {

        // The message is comma-separated with the purchase id first. int.Parse throws on a
        // non-numeric first field, and an id without a case grants nothing.
        string[] strs = info.Split(',');
        int id = int.Parse(strs[0]);
        switch (id)
        {
            case 1:
                Zhoukascript.intance.zhoukabuy();
                //友盟统计
                string ss = "周卡,人民币,6";
                // Each case opens its own activity reference inside using blocks, so the Java
                // handles are released once the report is sent. The cached activity field is not
                // used here.
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        jo.Call("MoneyBuyItem", ss);
                        jo.Call("DataEyeBuySucess", "6");
                    }
                }
                break;
            case 2:
                {
                    // Outfit purchases return early when HaveBoughttthis returns false for the
                    // outfit, which skips the grant and every report. Ids 2, 15, 16 and 17 map to
                    // outfits 10, 12, 11 and 13.
                    if (!test.intance.HaveBoughttthis(10))
                    {
                        return;
                    }
                    UItaochuangScreen.intance.getTaozhuangItem(10);
                    // Each outfit also adds 500000 with coin type 3 and then unlocks the level
                    // gate.
                    InventoryManager.Instance.Addcoin(3, 500000, "套装赠送");
                    test.intance.UnlockLevelGate();
                    //友盟统计
                    string s2sss="关卡套装,人民币,6";
                    // Built after Addcoin, so the reported wallet value already includes the
                    // grant.
                    string cccc = "套装赠送,金币,500000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "6");
                            jo.Call("GetCurrency", cccc);
                        }
                    }
                }
                break;
            case 4:
                {
                    // Coin packs 4, 5, 6 and 9 pass 10, 100, 250 and 500 to Addcoin with type 4.
                    // Each pack's tip and report text is written out as a literal.
                    InventoryManager.Instance.Addcoin(4, 10, "金币");
                    test.intance.TipsScreenshow("太棒了！你得到了10万金币！", "提示");
                    //友盟统计
                    string s2sss = "10万金币,人民币,3";
                    //友盟统计
                    string cccc = "人民币购买,金币,100000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            // Coin packs report through BuyCoin, while the other purchases use
                            // MoneyBuyItem. The DataEyeBuySucess argument repeats the last field
                            // of the report string, here 3.
                            jo.Call("BuyCoin", s2sss);
                            jo.Call("DataEyeBuySucess", "3");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
            case 5:
                {
                    InventoryManager.Instance.Addcoin(4, 100, "金币");
                    test.intance.TipsScreenshow("太棒了！你得到了100万金币！", "提示");
                    //友盟统计
                    string s2sss = "100万金币,人民币,6";
                    //友盟统计
                    string cccc = "人民币购买,金币,1000000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("BuyCoin", s2sss);
                            jo.Call("DataEyeBuySucess", "6");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
            case 6:
                {
                    InventoryManager.Instance.Addcoin(4, 250, "金币");
                    test.intance.TipsScreenshow("太棒了！你得到了250万金币！", "提示");
                    //友盟统计
                    string s2sss = "250万金币,人民币,10";
                    //友盟统计
                    string cccc = "人民币购买,金币,2500000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("BuyCoin", s2sss);
                            jo.Call("DataEyeBuySucess", "10");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
            case 9:
                {
                    InventoryManager.Instance.Addcoin(4, 500, "金币");
                    test.intance.TipsScreenshow("太棒了！你得到了500万金币！", "提示");
                    //友盟统计
                    string s2sss = "500万金币,人民币,15";
                    //友盟统计
                    string cccc = "人民币购买,金币,5000000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("BuyCoin", s2sss);
                            jo.Call("DataEyeBuySucess", "15");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
            case 11:
                {
                    // Revive packs 11, 12 and 13 add 5, 10 and 30 to Fuhuocishu and rewrite the
                    // revive label on the level bar. For example, 2 revives plus 5 shows X7. This
                    // path needs a BarStation in the scene.
                    TimeManager.intance.Fuhuocishu += 5;
                    test.intance.TipsScreenshow("恭喜你获得5次复活机会！", "提示");
                    BarStation.instance.FHtipsobj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "X" + TimeManager.intance.Fuhuocishu;
                    //友盟统计
                    string s2sss = "增加5次复活,人民币,2";
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "2");
                        }

                    }
                }
                break;
            case 12:
                {
                    TimeManager.intance.Fuhuocishu += 10;
                    test.intance.TipsScreenshow("恭喜你获得10次复活机会！", "提示");
                    BarStation.instance.FHtipsobj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "X" + TimeManager.intance.Fuhuocishu;
                    //友盟统计
                    string s2sss = "增加10次复活,人民币,4";
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {

                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "4");
                        }
                    }
                }
            break;
                case 13:
                    {
                        TimeManager.intance.Fuhuocishu += 30;
                        test.intance.TipsScreenshow("恭喜你获得30次复活机会！", "提示");
                        BarStation.instance.FHtipsobj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "X" + TimeManager.intance.Fuhuocishu;
                        //友盟统计
                        string s2sss = "增加30次复活,人民币,6";
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        {
                            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                jo.Call("MoneyBuyItem", s2sss);
                                jo.Call("DataEyeBuySucess", "6");
                            }

                        }
                    }
                    break;
                    case 14:
                    {
                        // Id 14 revives through FuhuoFunction on the change-name dialog instead of
                        // adding to the revive count.
                        UIDialogBoxButton_changeName.intance.FuhuoFunction();
                        //友盟统计
                        string s2sss = "死亡复活,人民币,3";
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        {
                            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                jo.Call("MoneyBuyItem", s2sss);
                                jo.Call("DataEyeBuySucess", "3");
                            }

                        }
                    }
                    break;
                    case 15:
                {
                    if (!test.intance.HaveBoughttthis(12))
                    {
                        return;
                    }
                    UItaochuangScreen.intance.getTaozhuangItem(12);
                    InventoryManager.Instance.Addcoin(3, 500000, "套装赠送");
                    test.intance.UnlockLevelGate();
                    //友盟统计
                    string s2sss = "公主套装,人民币,6";
                    string cccc = "套装赠送,金币,500000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "6");
                            jo.Call("GetCurrency", cccc);
                        }
                    }
                }
                break;
                case 16:
                {
                    if (!test.intance.HaveBoughttthis(11))
                    {
                        return;
                    }
                    UItaochuangScreen.intance.getTaozhuangItem(11);
                    InventoryManager.Instance.Addcoin(3, 500000, "套装赠送");
                    test.intance.UnlockLevelGate();
                    //友盟统计
                    string s2sss="熊猫套装,人民币,6";
                    string cccc = "套装赠送,金币,500000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "6");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
                case 17:
                {
                    if (!test.intance.HaveBoughttthis(13))
                    {
                        return;
                    }
                    UItaochuangScreen.intance.getTaozhuangItem(13);
                    InventoryManager.Instance.Addcoin(3, 500000, "套装赠送");
                    test.intance.UnlockLevelGate();
                    //友盟统计
                    string s2sss = "喜洋洋套装,人民币,6";
                    string cccc = "套装赠送,金币,500000," + InventoryManager.Instance.GetWallet().ToString();
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("MoneyBuyItem", s2sss);
                            jo.Call("DataEyeBuySucess", "6");
                            jo.Call("GetCurrency", cccc);
                        }

                    }
                }
                break;
           }
    }

    /// <summary>
    /// 购买失败后返回调用
    /// </summary>
    public void BuyThingFail(string info)
    {
        // The info text is not read, so every failure shows the same tip.
        test.intance.TipsScreenshow("\n购买失败！", "提示");
    }
    public void ScreenKeyboardOpen()
    {
        string[] strs = new string[2];
        strs[0] = "Hello";
        strs[1] = "World";
        // Sends a fixed two-element string array to the Java side.
        activity.Call("HelloWorld", strs);
    }
    public void Buy(string ItemName, int Price)
    {
        // Only the item name is forwarded to the Java method.
        activity.Call("GetItem", ItemName);
    }
    public void ReportData(int pos, string categoryName, double amoun)
    {
        // Passes position, category and amount as three separate Java arguments.
        activity.Call("dataManagerBuyItem", pos, categoryName, amoun);
    }
    public void LognUser()
    {
        activity.Call("lognUser");
    }
    void AndroidCallBack(string ss)
	{
		// The raw input is stored before the check, so inputstring holds the last entry whether or
		// not it matches.
		inputstring=ss;
        // Only one hard-coded code is accepted. On a match the DuiHuanMa flag is set to 1 and four
        // lion items are added at price 0, then the grant is reported.
        if (ss != "226542674224")
			test.intance.TipsScreenshow("\n兑换码不存在或者格式不对！", "提示");
		else{
            InventoryManager.Instance.SetotherData("DuiHuanMa", 1);
            test.intance.TipsScreenshow("\n已经成功获得金狮套装！！", "恭喜你！");
			InventoryManager.Instance.BuyItem("weapon_lion", 0);
			InventoryManager.Instance.BuyItem("shield_lion", 0);
			InventoryManager.Instance.BuyItem("body_lion", 0);
			InventoryManager.Instance.BuyItem("helm_lion", 0);
            //友盟统计
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("GetItem", "金狮套装");//激活金狮套装
				}
			}
		}
    }
	void AndroidCallBackforKeys(string ss)
	{
		// Only stores the text. Nothing in this class acts on it.
		inputKey=ss;
	}
    //DATA EYE 添加内购数据
    public void dataeye_buyitem(string message)
    {
        // This wrapper and the ones below each forward one message string to the Java method of
        // the matching name on the cached activity.
        activity.Call("BuyItem", message);
    }

    public void dataeye_DCLevelCount(string message)
    {
        activity.Call("DCLevelCount", message);
    }

    //DataEye 添加货币增加方法
    public void dataeye_BuyCoin(string message)
    {
        activity.Call("BuyCoin", message);
    }

    //DataEye 添加道具增加方法
    public void dataeye_GetItem(string message)
    {
        activity.Call("GetItem", message);
    }

    public void dataeye_GetCurrency(string message)
    {
        activity.Call("GetCurrency", message);
    }

    public void dataeye_DataEyeBuySucess(string message)
    {
        activity.Call("DataEyeBuySucess", message);
    }
}

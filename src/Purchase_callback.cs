/*
 * Handles string-argument callbacks that turn external events into game state. Youmi_callback
 * starts a status update on Register. Pur_callback grants a purchased goods entry locally and
 * reports it to the Android activity through AndroidJavaClass. SetIDFA replaces the device key
 * that the request coroutines copy into every A8_CMD envelope. instance is set in Start.
 */
using UnityEngine;

public class Purchase_callback : MonoBehaviour
{
    public static Purchase_callback instance;
    private static System.Action<int> jo;
    // Use this for initialization
    void Start ()
    {

        instance = this;
    }
	
    // Update is called once per frame
    void Update ()
    {

    }

    public void Buy_itme(int item_id)
    {
    }


    //有米广告回调
    public void Youmi_callback(string id)
    {
        // The id is parsed, increased by 2 and cast to uint, then sent with status 2. For example,
        // "3" becomes 5.
        StartCoroutine(Register.intance.dravanixUpdateActivity_Status((uint)(int.Parse(id) + 2), 2));
    }

    //游戏内购买道具回调对应服务器的buy_id
    public void Pur_callback(string i)
    {
            // goods_price is a comma-separated string, and its fourth field (index 3) is parsed as
            // the unit price. Fewer fields, or non-integer text in that field, throws before any
            // state changes.
            double Unitprice = int.Parse(GM.intance.goodsKey[int.Parse(i)].goods_price.Split(new char[] { ',' })[3]);
            // Goods index 14 is handled as the week card: it grants 120 of coin type 1, sets 7
            // days left and flags Zhoukascript to refresh.
            if (int.Parse(i) == 14)
            {

                Singleton<UIManager>.Instance.ShowDialog(Localization.Localize("weekcard_buysuccessful"), "AcceptButton", null, null, (int selectedValue) =>
                {
                    Singleton<UISoundPlayer>.Instance.PlayConfirm();
                });
                Register.intance.GetZhoukabuy = true;
                Register.intance.GetZhoukadays = 1;
                Register.intance.buy_Zuanshi = true;
                Singleton<InventoryManager>.Instance.Addcoin(1, 120, "周卡");
                Register.intance.Zhoukaleft_days = 7;
                Zhoukascript.intance.isfresh = true;
                // Moves the first-charge state from 0 to 1 only once, and raises the change event
                // only on that transition.
                if (GlobalMethod.Instance.m_ShouChongState == 0)
                {
                    GlobalMethod.Instance.m_ShouChongState = 1;

                    EventManager.RaiseOnChangeShouChongButton();
                }
                // Calls go to the current Android activity, and the using blocks dispose of the
                // Java references afterwards.
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {                      
                        jo.Call("DataEyeBuySucess", new object[] { Unitprice.ToString()});
                        jo.Call("GetItem", new object[] { "周卡"});
                    }
                }
            }
            else
            {
                //支付接口传值
                string temp = Register.m_PurchaseItemDic[int.Parse(i)] + ",人民币," + GM.intance.goodsKey[int.Parse(i)].goods_price.Split(new char[] { ',' })[3];
                // The string sent to BuyCoin joins the purchase item name, a currency label and
                // the same price field used for Unitprice.
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {                    
                        jo.Call("DataEyeBuySucess", new object[] {Unitprice.ToString()});
                        jo.Call("BuyCoin", new object[] { temp });
                    }
                }
                Register.intance.buy_Zuanshi = true;
                // The coin amount is the second field (index 1) of item_list, and that same amount
                // goes to PurchaseCompleted. For example, item_list "1,60" grants 60.
                Singleton<InventoryManager>.Instance.Addcoin(1, int.Parse(GM.intance.goodsKey[int.Parse(i)].item_list.Split(new char[] { ',' })[1]),"人民币兑换");
                Register.intance.PurchaseCompleted(int.Parse(GM.intance.goodsKey[int.Parse(i)].item_list.Split(new char[] { ',' })[1])); 
            
            }
    }

    /// <summary>
    /// 传值安卓获取IDFA
    /// </summary>
    /// <param name="m_IDFA"></param>
    public void SetIDFA(string m_IDFA)
    {
        // These bytes become the key that the request coroutines copy into each A8_CMD envelope.
        Load1.intance.key = System.Text.Encoding.Default.GetBytes(m_IDFA);
    }
}

/*
 * Fills one mail row in a list. SetUp copies the text, reward amounts and ids into the labels and
 * fields. When the row shows coins, Update repaints the claim state every frame from
 * Register.intance.islingqu.
 */
using UnityEngine;
using System;

public class GonggaoItemset : MonoBehaviour {
    public UISprite Acceptrecoid;
    public UILabel Jiangli;
    public UILabel Timebefore;
    public UILabel Isreceivelable;
    public string Content;
    public int Mails_id;
    public int Jianglicoins;
    public int Jianglicrystals;
    public int Jiangliarena_scores;
    public int Jiangliitem_id;
    public bool Isshowcoins;
	public int Jiangli_id;
    private bool Show;
    // Update is called once per frame
    void Update () {
        if (Show)
        {
			string infoID=(Mails_id-1).ToString();
            // Show stays false until SetUp sets it, so Mails_id is already assigned when it
            // indexes islingqu. A claimed row gets a grey sprite and a zero-size BoxCollider, so
            // the button stops taking clicks.
            if (Register.intance.islingqu[Mails_id])
            {
                Isreceivelable.text = "已领取";
                Acceptrecoid.spriteName = "buttonBlueGrey";
                GetComponent<BoxCollider>().size = Vector3.zero;
            }
			else
            {
                Isreceivelable.text = "未领取";
                Acceptrecoid.spriteName = "buttonGreen";
            }
        }
        else
        {
            Isreceivelable.text = string.Empty;
        }
    }
    public void SetUp(string acceptrecoid,string jiangli,string content,long timebefore,int mails_id, bool isshowcoins,int jianglicoins,int jianglicrystals,int jiangliarena_scores,int jiangliitem_id,int i)
    {
		// Show still holds its value from the previous call here. The sprite is taken only on the
		// first call, or when the row last had isshowcoins false.
		if (!Show) {
						Acceptrecoid.spriteName = acceptrecoid;
				}
        Jiangli.text = jiangli;
        Timebefore.text = timebefore.ToString();
        Isshowcoins = isshowcoins;
        if (isshowcoins)
        {
            Show = true;
        }
        else {
        Show = false;
        }
        // The long is divided as an integer before Math.Floor runs, so 7500 seconds gives
        // 7500/3600 = 2 hours. Negative values fall into the seconds branch.
        if (timebefore < 60)
        {
            Timebefore.text = timebefore.ToString() + "秒前";
        }
        else if (timebefore < 3600)
        {
            Timebefore.text = Math.Floor((double)(timebefore/60)).ToString() + "分钟前";
        }
        else if (timebefore < 3600 * 24)
        {
            Timebefore.text = Math.Floor((double)(timebefore/ 3600)).ToString() + "小时前";
        }
        else if (timebefore >= 3600 * 24)
        {
            Timebefore.text = Math.Floor((double)(timebefore / (3600 * 24))).ToString() + "天前";
        }
        Content = content;
        Mails_id = mails_id;
		Debug.Log (">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>mails_id   :"+mails_id);
        Jianglicoins = jianglicoins;
        Jianglicrystals = jianglicrystals;
        Jiangliarena_scores = jiangliarena_scores;
        Jiangliitem_id = jiangliitem_id;
		Jiangli_id = i;
		Debug.Log("jingli_shibushilingqule "+InventoryManager.Instance.GetotherData((Mails_id-1).ToString()));
    }
}

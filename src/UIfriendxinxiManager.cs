/*
 * Refreshes the player-info panel every frame, showing either the player's own data or another
 * player's data held in test. The own view enables the first three buttons in brown and hides the
 * fourth. The other view shows the fourth button and greys out and disables the first three. The
 * current rank is blanked while the friends screen is open, and a highest rank of "0" shows as not
 * ranked.
 */
using UnityEngine;
using System.Collections;

public class UIfriendxinxiManager : UIDialogBox
{
	public static UIfriendxinxiManager intance;
	public GameObject[] buttonobj=new GameObject[4];
	public bool xinxinboxT=true;
	public bool xinxinboxT1=true;
	public GameObject acceptButton1;
	public GameObject acceptButton2;
	public GameObject title;
	public UISprite Touxiang;
	public UISprite Touxiangframe;
	public bool doneT=false;
	public GameObject planeobj;
	public UILabel playername;
	public UILabel playerID;
	public UILabel paiming;
	public UILabel paiminggao;
	private System.Action<int> acceptDelegate;
	private int zijideid;
	// Use this for initialization
	void Start () 
	{
		intance=this;
		// The backend user id is cast to int and only used for the ID label in the own view.
		zijideid=(int)(Singleton<BackendInterface>.Instance.GetUserID());
	}
	private System.Collections.IEnumerator waitforDone()
	{
		yield return new WaitForSeconds(0.2f);
		planeobj.transform.localPosition=new Vector3(30.79719f,7.18f,-0.5f);
	}
	// Update is called once per frame
	void Update () 
	{
		// The own view is used when test's flag asks for it or when the viewed id equals the id
		// stored as the player's own ranking entry.
		if(test.intance.takePlayershowownT1||test.intance.playerid==PlayerPrefs.GetInt("self_rankuser_id"))
		{
			// The avatar sprite name is picked from test's list by the stored avatar index.
			Touxiang.spriteName=test.intance.touxiangSpriteName[test.intance.touxiangInfo];
			playername.text=test.intance.username;
			buttonobj[3].SetActive(false);
			playerID.text="玩家ID："+zijideid.ToString();
			// The rank line is shown only while no friends screen instance sits under the UI root.
			if(GameObject.Find("UI Root Default (2D)(Clone)").transform.FindChild("UI Friends Screen(Clone)")==null)
			{
			paiming.text="当前排名："+PlayerPrefs.GetInt("self_rankrank_index").ToString();
			
			}
			else
			{
				paiming.text=string.Empty;
			}
				// The highest rank is kept as a string, so it is compared with the text "0".
				if(!Register.intance.jingjichangzuigaopaiming.Equals(0.ToString()))
				{
				paiminggao.text="历史最高："+Register.intance.jingjichangzuigaopaiming;
				}
				else
				{
				paiminggao.text="历史最高：没有上榜";
				}
			// The frame sprite changes only when a frame name is stored, and otherwise keeps its
			// previous sprite.
			if(Singleton<InventoryManager>.Instance.GetUser("touxiangframe")!=null)
			{
				Touxiangframe.spriteName=Singleton<InventoryManager>.Instance.GetUser("touxiangframe");
			}
			buttonobj[0].GetComponent<Collider>().enabled=true;
			buttonobj[0].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBrown";
			buttonobj[1].GetComponent<Collider>().enabled=true;
			buttonobj[1].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBrown";
			buttonobj[2].GetComponent<Collider>().enabled=true;
			buttonobj[2].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBrown";
		}
		else if(!test.intance.takePlayershowownT1&&test.intance.playerid!=PlayerPrefs.GetInt("self_rankuser_id"))
		{
			buttonobj[3].SetActive(true);
			buttonobj[0].GetComponent<Collider>().enabled=false;
			buttonobj[0].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBlueGrey";
			buttonobj[1].GetComponent<Collider>().enabled=false;
			buttonobj[1].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBlueGrey";
			buttonobj[2].GetComponent<Collider>().enabled=false;
			buttonobj[2].transform.FindChild("BG Inside").GetComponent<UISkewedSprite>().spriteName="buttonBlueGrey";
			Touxiang.spriteName=test.intance.iconplayer;
			playername.text=test.intance.playername;
			playerID.text="玩家ID："+test.intance.playerid.ToString();
			if(GameObject.Find("UI Root Default (2D)(Clone)").transform.FindChild("UI Friends Screen(Clone)")==null)
			{
			paiming.text="当前排名："+test.intance.Paiming;
			}
			else
			{
				paiming.text=string.Empty;
			}
				if(!Register.intance.jingjichangzuigaopaiming.Equals(0.ToString()))
				{
				paiminggao.text="历史最高："+Register.intance.jingjichangzuigaopaiming;
				}
				else
				{
				paiminggao.text="历史最高： 还没有上榜";
				}
		}
	}
}

/*
 * Marks the chosen avatar frame among three by giving the matching frameblack sprite the highlight
 * name, and on enable unlocks the second frame once the reward37 status has passed 100.
 */
using UnityEngine;

public class UIfriendxinxiBox2 : UIDialogBox
{
	public static UIfriendxinxiBox2 intance;
	public int touxiangInfo;
	public UISprite[] touxiangback=new UISprite[3];
	public UISprite[] frameblack=new UISprite[3];
	public GameObject invoved1;
	public GameObject invoved2;
	public GameObject locked1;
	public GameObject locked2;
	private System.Action<int> acceptDelegate;
	void Start () 
	{
		intance=this;
		Debug.Log("++++++++++++++++++++++++++++++++++++++++"+Singleton<InventoryManager>.Instance.GetUser("touxiangframe"));
		SelectSet();
		touxiangInfo=(int)(Singleton<InventoryManager>.Instance.GetAchievementStatus("touxiangbackinfo"));
	}
	public void SelectSet()
	{
		// Every highlight is cleared first, so only one frame stays marked after the match below.
		for(int i=0;i<3;i++)
		{
			frameblack[i].spriteName=string.Empty;
		}
		if(Singleton<InventoryManager>.Instance.GetUser("touxiangframe")=="UI_PlayerInfo_Frame")
		{
			frameblack[0].spriteName="UI_PlayerInfo_Frame4";
		}
		else if(Singleton<InventoryManager>.Instance.GetUser("touxiangframe")=="UI_PlayerInfo_Frame3")
		{
			frameblack[1].spriteName="UI_PlayerInfo_Frame4";
		}
		else if(Singleton<InventoryManager>.Instance.GetUser("touxiangframe")=="UI_PlayerInfo_Frame2")
		{
			frameblack[2].spriteName="UI_PlayerInfo_Frame4";
		}
		else
		{
			frameblack[0].spriteName="UI_PlayerInfo_Frame4";
		}
	}
	/// <summary>
	/// Each vigosswaitachievement(37) call adds 100 to this status, and the test needs strictly
	/// more than 100.
	/// </summary>
	void OnEnable()
	{
		if(Singleton<InventoryManager>.Instance.GetAchievementStatus("reward37")>100.0f)
		{
			invoved2.SetActive(true);
			locked2.SetActive(false);
		}
	}
}

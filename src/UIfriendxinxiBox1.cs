/*
 * Highlights the chosen avatar background among eight sprites whenever the manager's xinxinboxT
 * flag is set, then clears the flag so this runs once per request.
 */
using UnityEngine;

public class UIfriendxinxiBox1 : UIDialogBox
{
	public static UIfriendxinxiBox1 intance;
	public int touxiangInfo;
	public UISprite[] touxiangback=new UISprite[8];
	private System.Action<int> acceptDelegate;
	void Start () 
	{
		intance=this;
		touxiangInfo=(int)(Singleton<InventoryManager>.Instance.GetAchievementStatus("touxiangbackinfo"));
	}
	void Update () 
	{
		if(UIfriendxinxiManager.intance.xinxinboxT)
		{
			for(int i=0;i<8;i++)
			{
			touxiangback[i].spriteName=string.Empty;
			}
		// The index comes from the stored "touxiangbackinfo" status read in Start and must lie
		// between 0 and 7.
		touxiangback[touxiangInfo].spriteName="UI_PlayerInfo_Frame4";
		UIfriendxinxiManager.intance.xinxinboxT=false;
		}
	}
}

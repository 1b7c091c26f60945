/*
 * Shows one of seven random tips each time the panel is enabled. Tips 0–3 explain actions with
 * text, a sized sprite, pointing hands and the action HUD. Tips 4–6 show items 37, 14 and 87 from
 * GM's item table and switch to the item HUD.
 */
using UnityEngine;

public class UIlevelreadyManagersc : MonoBehaviour
{
	public UISprite tipTexture;
	public UISprite ItemShow;
	public Transform ItemShowT;
	public UILabel tipTishi;
	public UILabel tipTishiitem_title;
	public UILabel tipTishiitem;
	public GameObject button_HUD;
	public GameObject button_HUDItem;
	public GameObject[] tipHand=new GameObject[4];
	public GameObject[] tipPointlabel=new GameObject[3];
	void tipIndex(int index)
	{
		// All four hands and three labels are hidden before each tip; the length check stops the
		// label index from reaching 3.
		for(int i=0;i<4;i++)
		{
			tipHand[i].SetActive(false);
			if(i<tipPointlabel.Length)
			{
				tipPointlabel[i].SetActive(false);
			}
		}
		switch(index)
		{
		case 0:
			tipTishi.text="长按“举盾”可一直保持防御状态";
			tipTexture.spriteName="UI_Tips_Action2";
			tipTexture.SetDimensions(691,174);
			tipHand[0].SetActive(true);
			button_HUD.SetActive(true);
			button_HUDItem.SetActive(false);
			break;
		case 1:
			tipTishi.text="长按“翻滚”可长距离保持滚动状态";
			tipTexture.spriteName="UI_Tips_Action";
			tipTexture.SetDimensions(691,177);
			tipHand[1].SetActive(true);
			button_HUD.SetActive(true);
			button_HUDItem.SetActive(false);
			break;
		case 2:
			tipTishi.text="玩家可以在跳跃空中的时候保持防御状态";
			tipTexture.spriteName="UI_Tips_Action3";
			tipTexture.SetDimensions(694,227);
			tipHand[0].SetActive(true);
			tipHand[3].SetActive(true);
			tipPointlabel[0].SetActive(true);
			tipPointlabel[1].SetActive(true);
			button_HUD.SetActive(true);
			button_HUDItem.SetActive(false);
			break;
		case 3:
			tipTishi.text="玩家可以在跳跃空中的时候,点击“翻滚”可快速下降落地滚翻";
			tipTexture.spriteName="UI_Tips_Action4";
			tipTexture.SetDimensions(660,255);
			tipHand[1].SetActive(true);
			tipHand[3].SetActive(true);
			tipPointlabel[0].SetActive(true);
			tipPointlabel[2].SetActive(true);
			button_HUD.SetActive(true);
			button_HUDItem.SetActive(false);
			break;
		
		case 4:
			ItemShowFun(37);
			break;
		case 5:
			ItemShowFun(14);
			break;
		case 6:
			ItemShowFun(87);
			break;
		default:
			break;
		}
	}
	
	void ItemShowFun(int id)
	{
		tipTishiitem_title.text=Localization.Localize(GM.intance.ItemGetKey[id].Name);
		// Items with "weapon" in their name are tilted 45 degrees and drawn at 400 instead of 512.
		if(GM.intance.ItemGetKey[id].Name.Contains("weapon"))
		{
			ItemShowT.localRotation=Quaternion.Euler(0,0,45);
			ItemShow.SetDimensions(400,400);
		}else
		{
			ItemShow.SetDimensions(512,512);
			ItemShowT.localRotation=Quaternion.Euler(0,0,0);
		}
		// The localized description uses the item's level as its format argument.
		string showString=(string.Format(Localization.Localize(ItemDatabase.nowItemdes[GM.intance.ItemGetKey[id].Name]),GM.intance.ItemGetKey[id].Level));
		// Only the text before the first "(" is kept, so "Heals 20 (lasts 5s)" shows as "Heals 20
		// ".
		tipTishiitem.text="作用："+showString.Split(new string[]{"("}, System.StringSplitOptions.None)[0];
		ItemShow.spriteName=ItemDatabase.nowSpritename[GM.intance.ItemGetKey[id].Name];
		// The action HUD is hidden and the item HUD shown in its place.
		button_HUD.SetActive(false);
		button_HUDItem.SetActive(true);
	}
	
	void OnEnable()
	{
		// Random.Range with ints excludes the upper bound, so 7 picks one of the indices 0 to 6.
		int indexNow=Random.Range(0,7);
		tipIndex(indexNow);
	}
}

/*
 * A dialog that shows a player's name, avatar and four items taken from Player_assist. On close it
 * either raises the Friend_invite event or shows the level end.
 */
using UnityEngine;

public class HPshenqingScreenManager : UIDialogBox {

	public UILabel titleLabel;
	public UILabel playername;
	public UILabel descriptionLabel;
	public UISprite playertouxiang;
	public UISprite[] itemIcon = new UISprite[4];
	public UISprite[] itemIcon1 = new UISprite[4];
	public GameObject[] itemObjframe = new GameObject[4];
	// Use this for initialization
	void Start () {
		titleLabel.text = Player_assist.usernamenow;
		playertouxiang.spriteName =Player_assist.playertouxiangnow;
		// Each icon turns an item id into a name through GM.intance.ItemGetKey, then into a sprite
		// through ItemDatabase.nowSpritename. itemNowID needs at least four ids present in both
		// lookups, or these lines throw. itemIcon1 repeats the same four sprites.
		itemIcon [0].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [0]].Name];
		itemIcon [1].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [1]].Name];
		itemIcon [2].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [2]].Name];
		itemIcon [3].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [3]].Name];
		itemIcon1 [0].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [0]].Name];
		itemIcon1 [1].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [1]].Name];
		itemIcon1 [2].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [2]].Name];
		itemIcon1 [3].spriteName = ItemDatabase.nowSpritename [GM.intance.ItemGetKey [Player_assist.itemNowID [3]].Name];
		itemObjframe[0].GetComponent<ShowitemFH>().show_itemID = Player_assist.itemNowID[0];
		itemObjframe[1].GetComponent<ShowitemFH>().show_itemID = Player_assist.itemNowID[1];
		itemObjframe[2].GetComponent<ShowitemFH>().show_itemID = Player_assist.itemNowID[2];
		itemObjframe[3].GetComponent<ShowitemFH>().show_itemID = Player_assist.itemNowID[3];
	}
	protected override void  CloseWithValue (int value)
	{
		// A value of 0 raises Friend_invite and any other value calls levelendshow. Both paths
		// then close through the base class.
		if(value==0)
			EventManager.RaiseOnFaShuJu("Friend_invite");
		else
			LevelEnd.instance.levelendshow();
		
		base.CloseWithValue (value);
	}
}

/*
 * Each frame, copies static sprite names set elsewhere onto the item detail sprites, then lays out
 * the armory buttons. While an object named "EQUIP" is active in the scene, QiangHua is shown or
 * hidden from GM.intance.StrenYes for the current ArmoryEquipButton.itemName. Otherwise the icon
 * depends on an achievement status for that item.
 */
using UnityEngine;

public class UIStoremanager_sc : MonoBehaviour
{
	public GameObject QiangHua;
	public GameObject EquipButton;
	public Transform BuyButtion;
	public UISprite icon;
	public UISprite UISpriteInsert;
	public UISprite UISpriteInsert1;
	public UISprite UISpriteInsert2;
	public static string tile;
	public static string descript;
	public static string icoinname;
	public static string uispriteinsert;
	public static string uispriteinsert1;

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		UISpriteInsert.spriteName = uispriteinsert; 
		UISpriteInsert1.spriteName = uispriteinsert1; 

		UISpriteInsert2.spriteName = uispriteinsert1; 
		if(GameObject.Find ("EQUIP")!=null)
		{
			QiangHua.SetActive (true);
			ShowDialogBoxButton_sc.itemName=ArmoryEquipButton.itemName;
			// A zero flag hides QiangHua and moves EquipButton onto BuyButtion's position; any
			// other value puts it back at the fixed local coordinates.
			if(GM.intance.StrenYes[ArmoryEquipButton.itemName] == 0){
				QiangHua.GetComponent <Collider>().enabled=false;
				QiangHua.transform.FindChild ("BG Inside").GetComponent <UISkewedSprite>().spriteName="buttonGreyTransparent";
				QiangHua.SetActive (false);
				EquipButton.transform.localPosition=BuyButtion.localPosition;
			}else{
				QiangHua.GetComponent <Collider>().enabled=true;
				QiangHua.transform.FindChild ("BG Inside").GetComponent <UISkewedSprite>().spriteName="buttonGreen";
				QiangHua.SetActive (true);
				EquipButton.transform.localPosition=new Vector3(158.1933f,-75.20609f,0f);
			}
		}else{
			// Status 0 for the item name plus "id" shows icoinname; any other status clears the
			// icon.
			if(Singleton<InventoryManager>.Instance.GetAchievementStatus(ArmoryEquipButton.itemName+"id")==0){
				icon.spriteName=icoinname; 
			}else{
				icon.spriteName=string.Empty; 
			}
			QiangHua.SetActive (false);
		}
	}
	
	

}

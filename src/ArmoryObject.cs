using UnityEngine;

public class ArmoryObject : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	public UILabel costLabel;
	public UISprite gradeTexture;
	public GameObject equippedIcon;
	public ArmoryBuyButton buyButtonParams;
	public ArmoryEquipButton equipButtonParams;
	public ItemDatabase.ItemInfo Item;
}

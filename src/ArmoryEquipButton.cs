using UnityEngine;

public class ArmoryEquipButton : MonoBehaviour
{
	public static string itemName;
}

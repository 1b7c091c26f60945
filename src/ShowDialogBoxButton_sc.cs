using UnityEngine;

public class ShowDialogBoxButton_sc : MonoBehaviour
{
	public static string itemName;
}

using UnityEngine;

/// <summary>
/// The store's strengthen button: opens the strengthen dialog for the item on show (itemName).
/// </summary>
public class ShowDialogBoxButton_sc : MonoBehaviour
{
	public static string itemName;

	public GameObject dialogPrefab;

	void OnClick()
	{
		GameObject dialog = Singleton<UIManager>.Instance.SpawnPrefab(dialogPrefab);
		Singleton<WindowManager>.Instance.ShowDialog(dialog.GetComponent<UIDialogBox>());
	}
}

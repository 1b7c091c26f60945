using UnityEngine;

/// <summary>
/// A button that opens a dialog over the screen; others open dialogs through the last one woken.
/// </summary>
public class ShowDialogBoxButton_evdevan : MonoBehaviour
{
	public static ShowDialogBoxButton_evdevan intance;

	public GameObject dialogPrefab;

	void Awake()
	{
		intance = this;
	}

	void OnClick()
	{
		ShowDialog(dialogPrefab);
	}

	public void ShowDialog(GameObject dialogPrefab)
	{
		GameObject dialog = Singleton<UIManager>.Instance.SpawnPrefab(dialogPrefab);
		Singleton<WindowManager>.Instance.ShowDialog(dialog.GetComponent<UIDialogBox>());
	}
}

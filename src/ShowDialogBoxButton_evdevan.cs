using UnityEngine;

public class ShowDialogBoxButton_evdevan : MonoBehaviour
{
	public static ShowDialogBoxButton_evdevan intance;

	void Awake()
	{
		intance = this;
	}

	public void ShowDialog(GameObject dialogPrefab)
	{
		throw new System.NotImplementedException();
	}
}

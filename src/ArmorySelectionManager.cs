using UnityEngine;

/// <summary>
/// On the store's scrolling panel: the store opens on its first entry.
/// </summary>
public class ArmorySelectionManager : MonoBehaviour
{
	public void SetUp()
	{
		foreach (Transform child in transform)
		{
			GetComponent<ScrollingPanel>().SelectChild(child.gameObject, true);
			return;
		}
	}
}

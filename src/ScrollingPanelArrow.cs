using UnityEngine;

/// <summary>
/// Selects the next shown entry of the panel (direction 1 down the list, -1 up) on each press.
/// </summary>
public class ScrollingPanelArrow : MonoBehaviour
{
	public ScrollingPanel panel;
	public int direction;

	public void OnPress(bool isPressed)
	{
		if (!isPressed)
		{
			return;
		}
		int row = Mathf.RoundToInt(panel.transform.localPosition.y / panel.spacing) + direction;
		foreach (Transform child in panel.transform)
		{
			if (child.gameObject.activeSelf && row-- == 0)
			{
				panel.SelectChild(child.gameObject, false);
				return;
			}
		}
	}
}

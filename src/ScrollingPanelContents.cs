using UnityEngine;

/// <summary>
/// An entry of a scrolling panel: a tap selects it.
/// </summary>
public class ScrollingPanelContents : MonoBehaviour
{
	public ScrollingPanel scrollingPanel;

	void OnClick()
	{
		scrollingPanel.SelectChild(gameObject, false);
	}
}

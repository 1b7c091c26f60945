using UnityEngine;

public class ScrollingPanelContents : MonoBehaviour
{
	public ScrollingPanel scrollingPanel;
}

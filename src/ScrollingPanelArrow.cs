using UnityEngine;

public class ScrollingPanelArrow : MonoBehaviour
{
	public void OnPress(bool isPressed)
	{
		throw new System.NotImplementedException();
	}
}

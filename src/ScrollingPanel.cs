using UnityEngine;

public class ScrollingPanel : MonoBehaviour
{
	public void ArrangeChildren()
	{
		throw new System.NotImplementedException();
	}

	public void SelectChild(GameObject child, bool immediate)
	{
		throw new System.NotImplementedException();
	}
}

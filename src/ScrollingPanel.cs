using UnityEngine;

/// <summary>
/// A list that scrolls: its shown children stand in a column, spacing apart, and the list moves
/// to bring the selected child to its top. The selected child is told so (OnSelected).
/// </summary>
public class ScrollingPanel : MonoBehaviour
{
	public float spacing = 100;
	/// <summary>
	/// Share of the way to the selected child that the list moves in a second.
	/// </summary>
	public float speed = 10;

	private float target;

	public void ArrangeChildren()
	{
		int row = 0;
		foreach (Transform child in transform)
		{
			if (child.gameObject.activeSelf)
			{
				child.localPosition = new Vector3(0, -spacing * row++, 0);
			}
		}
	}

	public void SelectChild(GameObject child, bool immediate)
	{
		target = -child.transform.localPosition.y;
		if (immediate)
		{
			Move(target);
		}
		child.SendMessage("OnSelected");
	}

	void Update()
	{
		Move(Mathf.Lerp(transform.localPosition.y, target, Mathf.Min(1f, speed * Time.deltaTime)));
	}

	void Move(float y)
	{
		transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
	}
}

using UnityEngine;

/// <summary>
/// The touches in play. Here the mouse is the one finger: pressing its button puts a touch down,
/// moving the mouse moves it and letting go lifts it.
/// </summary>
public class TouchInput : Singleton<TouchInput>
{
	public class TouchRecord
	{
		public Vector2 position;
		public Vector2 startPosition;
		public float startTime;
		public bool startedInUIRegion;
		public bool pressed;
		/// <summary>
		/// Put down this frame.
		/// </summary>
		public bool triggered;
	}

	private TouchRecord touch;

	void Update()
	{
		if (Input.GetMouseButton(0))
		{
			if (touch == null || !touch.pressed)
			{
				touch = new TouchRecord();
				touch.startPosition = Input.mousePosition;
				touch.startTime = Time.realtimeSinceStartup;
				touch.pressed = true;
				touch.triggered = true;
			}
			else
			{
				touch.triggered = false;
			}
			touch.position = Input.mousePosition;
		}
		else if (touch != null)
		{
			touch.pressed = false;
			touch.triggered = false;
		}
	}

	public int TouchCount()
	{
		return touch != null && touch.pressed ? 1 : 0;
	}

	public TouchRecord GetTouch(int index)
	{
		return touch;
	}

	public bool ClickTriggered()
	{
		return touch != null && touch.triggered;
	}

	public static bool TouchPressed(TouchRecord touch)
	{
		return touch.pressed;
	}

	public static bool TouchTriggered(TouchRecord touch)
	{
		return touch.triggered;
	}
}

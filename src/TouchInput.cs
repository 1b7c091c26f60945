using UnityEngine;

public class TouchInput : Singleton<TouchInput>
{
	public class TouchRecord
	{
		public Vector2 position;
		public Vector2 startPosition;
		public float startTime;
		public bool startedInUIRegion;
	}

	public int TouchCount()
	{
		throw new System.NotImplementedException();
	}

	public TouchRecord GetTouch(int index)
	{
		throw new System.NotImplementedException();
	}

	public bool ClickTriggered()
	{
		throw new System.NotImplementedException();
	}

	public static bool TouchPressed(TouchRecord touch)
	{
		throw new System.NotImplementedException();
	}

	public static bool TouchTriggered(TouchRecord touch)
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

public class TouchInput : Singleton<TouchInput>
{
	public class TouchRecord { }
}

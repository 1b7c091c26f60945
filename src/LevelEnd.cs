using UnityEngine;

public class LevelEnd : MonoBehaviour
{
	public class ResultsInfo { }
}

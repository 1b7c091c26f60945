using UnityEngine;

public class SpecialTrackTimeInState : MonoBehaviour
{
	public float targetSeconds;
}

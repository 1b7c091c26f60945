using UnityEngine;

public class SpecialTrackTimeInState : MonoBehaviour
{
}

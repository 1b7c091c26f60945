using UnityEngine;

public class BowlingPinCounter : MonoBehaviour
{
}

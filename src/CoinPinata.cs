using UnityEngine;

public class CoinPinata : MonoBehaviour
{
}

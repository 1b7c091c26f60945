using UnityEngine;

public class KnightMotion : MonoBehaviour
{
}

using UnityEngine;

public class KnightAnimation : MonoBehaviour
{
}

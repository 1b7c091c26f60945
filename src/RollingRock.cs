using UnityEngine;

public class RollingRock : MonoBehaviour
{
}

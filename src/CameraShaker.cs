using UnityEngine;

public class CameraShaker : MonoBehaviour
{
}

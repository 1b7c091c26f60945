using UnityEngine;

public class HitObject : MonoBehaviour
{
}

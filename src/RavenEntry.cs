using UnityEngine;

public class RavenEntry : MonoBehaviour
{
}

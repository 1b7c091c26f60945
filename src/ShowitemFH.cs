using UnityEngine;

public class ShowitemFH : MonoBehaviour
{
}

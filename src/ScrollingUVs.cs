using UnityEngine;

public class ScrollingUVs : MonoBehaviour
{
}

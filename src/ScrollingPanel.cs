using UnityEngine;

public class ScrollingPanel : MonoBehaviour
{
}

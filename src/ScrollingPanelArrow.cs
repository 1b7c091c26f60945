using UnityEngine;

public class ScrollingPanelArrow : MonoBehaviour
{
}

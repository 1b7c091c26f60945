using UnityEngine;

public class ScrollingPanelContents : MonoBehaviour
{
}

using UnityEngine;

public class ShowDialogBoxButton_evdevan : MonoBehaviour
{
}

using UnityEngine;

public class UIDialogBoxButton_evdevan : MonoBehaviour
{
}

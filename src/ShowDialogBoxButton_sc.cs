using UnityEngine;

public class ShowDialogBoxButton_sc : MonoBehaviour
{
}

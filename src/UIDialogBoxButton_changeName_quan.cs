using UnityEngine;

public class UIDialogBoxButton_changeName_quan : MonoBehaviour
{
}

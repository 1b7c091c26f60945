using UnityEngine;

public class UIConfirmationBoxsc : MonoBehaviour
{
}

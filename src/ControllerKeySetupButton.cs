using UnityEngine;

public class ControllerKeySetupButton : MonoBehaviour
{
}

using UnityEngine;

public class HUDTutorial : MonoBehaviour
{
}

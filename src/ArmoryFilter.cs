using UnityEngine;

public class ArmoryFilter : MonoBehaviour
{
}

using UnityEngine;

public class ArmoryObject : MonoBehaviour
{
}

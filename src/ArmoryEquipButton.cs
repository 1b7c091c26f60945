using UnityEngine;

public class ArmoryEquipButton : MonoBehaviour
{
}

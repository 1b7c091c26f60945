using UnityEngine;

public class ArmorySelectionManager : MonoBehaviour
{
}

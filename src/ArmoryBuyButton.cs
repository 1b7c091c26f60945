using UnityEngine;

public class ArmoryBuyButton : MonoBehaviour
{
}

using UnityEngine;

public class KnightInventory : MonoBehaviour
{
}

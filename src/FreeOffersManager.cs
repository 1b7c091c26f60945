using UnityEngine;

public class FreeOffersManager : MonoBehaviour
{
}

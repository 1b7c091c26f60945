using UnityEngine;

public class Stenmanager_sc : MonoBehaviour
{
}

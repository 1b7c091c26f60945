using UnityEngine;

public class Friend_ : MonoBehaviour
{
}

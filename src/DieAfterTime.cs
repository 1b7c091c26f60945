using UnityEngine;

public class DieAfterTime : MonoBehaviour
{
}

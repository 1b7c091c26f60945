using UnityEngine;

public class TimeManager : MonoBehaviour
{
}

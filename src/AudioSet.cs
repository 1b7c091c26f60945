using UnityEngine;

public class AudioSet : MonoBehaviour
{
}

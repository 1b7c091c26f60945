using UnityEngine;

public class TrackBoss : MonoBehaviour
{
}

using UnityEngine;

public class FollowCameraScript : MonoBehaviour
{
}

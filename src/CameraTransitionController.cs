using UnityEngine;

public class CameraTransitionController : Singleton<CameraTransitionController>
{
}

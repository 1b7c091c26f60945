using UnityEngine;

public class GameFlowController : Singleton<GameFlowController>
{
}

using UnityEngine;

public class GameUnlockManager : Singleton<GameUnlockManager>
{
}

using UnityEngine;

public class GameProgression : Singleton<GameProgression>
{
}

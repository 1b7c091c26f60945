using UnityEngine;

public class TutorialGameObject : Singleton<TutorialGameObject>
{
}

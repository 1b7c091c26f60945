using UnityEngine;

public class GoToPreviousLevelButton_liu : MonoBehaviour
{
}

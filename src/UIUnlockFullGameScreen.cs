using UnityEngine;

public class UIUnlockFullGameScreen : MonoBehaviour
{
}

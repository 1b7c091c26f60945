using UnityEngine;

public class Rewardtemset : MonoBehaviour
{
}

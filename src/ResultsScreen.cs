using UnityEngine;

public class ResultsScreen : MonoBehaviour
{
}

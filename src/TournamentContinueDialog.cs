using UnityEngine;

public class TournamentContinueDialog : MonoBehaviour
{
}

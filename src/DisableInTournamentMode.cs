using UnityEngine;

public class DisableInTournamentMode : MonoBehaviour
{
}

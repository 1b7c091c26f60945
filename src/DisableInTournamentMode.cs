/*
 * Carries one inspector-set flag, disableInTournament, and no behaviour of its own.
 */
using UnityEngine;

public class DisableInTournamentMode : MonoBehaviour
{
	public bool disableInTournament;
}

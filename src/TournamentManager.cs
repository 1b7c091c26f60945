using UnityEngine;

public class TournamentManager : Singleton<TournamentManager>
{
}

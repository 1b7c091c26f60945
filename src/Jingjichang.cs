using UnityEngine;
using System.Collections;

public class Jingjichang : MonoBehaviour
{
	public static int[] user_id;
	public static string[] nick_name;
	public static string[] icon_id;
	public static int[] chapter_count;
	public static int[] level_score;

	public static IEnumerator dravanixRank ()
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator waitfresh ()
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator dravanixRevive (int revive_cost)
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator dravanixStrlengthrecover (int recover_count, int level_id)
	{
		throw new System.NotImplementedException();
	}
}

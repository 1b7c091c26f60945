using UnityEngine;

public class LevelSelectUIController : MonoBehaviour
{
	public static int numberunreadmail;

	public static string[] gonggaotitle;
	public static string[] gonggaocontent;
	/// <summary>
	/// Send time in seconds since 1970; the mail screen subtracts it from now to show the age.
	/// </summary>
	public static long[] gonggaotime;
	public static int[] gonggaoid;

	public static string[] jianglititle;
	public static string[] jianglicontent;
	public static long[] jianglitime;
	public static int[] jiangliid;
	public static int[] jianglicoins;
	public static int[] jianglicrystals;
	public static int[] jiangliarena_scores;
	public static int[] jiangliitem_id;
}

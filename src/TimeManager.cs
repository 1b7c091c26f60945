using UnityEngine;
using com.elvodor.model;

/// <summary>
/// Stamina: tilizhi for the tournament, tilizhi_PVE for the levels. Each rises by one point every
/// strlength_recover_speed seconds of the CommLevelSetting table (first row the levels', the next
/// the tournament's) until it reaches its maximum, also while the game is closed.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public static TimeManager intance;
	public static int tilizhi;
	public static int tilizhi_PVE;
	public int tilishangxian;
	public int tilishangxian_PVE;
	/// <summary>
	/// Time to the tournament's next point, or "    max" when full.
	/// </summary>
	public string tilizhiStr = string.Empty;
	public string tilizhishuStr = string.Empty;
	public int Fuhuocishu;
	public int FuhuocishuShangxian;
	public int Xiezhucishu;
	public int XiezhucishuShangxian;

	private int speed;
	private int speed_PVE;
	/// <summary>
	/// Seconds since the Unix epoch at which the current recover period began.
	/// </summary>
	private long tilitime;
	private long tilitime_PVE;

	void Awake ()
	{
		intance = this;
	}

	void Start ()
	{
		tilishangxian_PVE = int.Parse (GM.intance.commlvsetKey [0].strlength_max);
		speed_PVE = int.Parse (GM.intance.commlvsetKey [0].strlength_recover_speed);
		speed = int.Parse (GM.intance.commlvsetKey_pvp [1].strlength_recover_speed);
	}

	/// <summary>
	/// Takes the stamina the server kept at login, with the time it last rose.
	/// </summary>
	public void SetStrlength (StrlengthInfo arena, StrlengthInfo comm)
	{
		tilizhi = (int)arena.cur_strlength;
		tilitime = (long)arena.last_update_strlength_time;
		tilizhi_PVE = (int)comm.cur_strlength;
		tilitime_PVE = (long)comm.last_update_strlength_time;
	}

	void Update ()
	{
		long now = Utils.TimeSinceEpoch ();
		tilizhi = Recover (tilizhi, tilishangxian, speed, ref tilitime, now);
		tilizhi_PVE = Recover (tilizhi_PVE, tilishangxian_PVE, speed_PVE, ref tilitime_PVE, now);
		tilizhishuStr = tilizhi + "/" + tilishangxian;
		if (tilizhi >= tilishangxian) {
			tilizhiStr = "    max";
		} else {
			long left = tilitime + speed - now;
			tilizhiStr = (left / 60).ToString ("00") + ":" + (left % 60).ToString ("00");
		}
	}

	/// <summary>
	/// Adds a point for each whole period since time. While full the period does not run, so it
	/// starts when a point is spent.
	/// </summary>
	static int Recover (int tili, int max, int speed, ref long time, long now)
	{
		if (tili >= max) {
			time = now;
			return tili;
		}
		int points = (int)((now - time) / speed);
		time += points * (long)speed;
		return Mathf.Min (tili + points, max);
	}
}

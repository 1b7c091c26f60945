/*
 * One row of the level setting table. GM puts the first row into commlvsetKey and later rows into
 * commlvsetKey_pvp, and never copies strlength_reward or arena_reward_mail_expired_time.
 */
using UnityEngine;
public class PlayerStat_CommLevelSetting {
	public string level_recover_max =string.Empty;
	public string strlength_accept_max=string.Empty;
	public string strlength_max=string.Empty;
	public string strlength_recover_count_max=string.Empty;
	public string strlength_recover_max=string.Empty;
	public string strlength_recover_speed=string.Empty;
	public string strlength_reward=string.Empty;
	//pvp
	public string arena_reward_mail_expired_time=string.Empty;
	public string arena_rank_reset_time=string.Empty;
}

using UnityEngine;
using System.Collections;
using System.Text;
using com.elvodor.model;

public class Jingjichang : MonoBehaviour
{
	public static int[] user_id;
	public static string[] nick_name;
	public static string[] icon_id;
	public static int[] chapter_count;
	public static int[] level_score;

	/// <summary>
	/// Fetches the tournament ranking: the rows for the ranking screen, and this player's own row
	/// kept under the "self_rank" keys. A player without a nickname is "匿名".
	/// </summary>
	public static IEnumerator dravanixRank ()
	{
		Rank_r_Parameters Rank_r = new Rank_r_Parameters ();
		Rank_r.level_id = CmdId.ArenaLevel;
		Rank_r.rank_from = 1;
		Rank_r.rank_to = 50;
		WWW getData = Register.Post (CmdId.Rank, Rank_r);
		yield return getData;
		Rank_a_Parameters Rank_a = null;
		if (!Register.Reply (getData, CmdId.Rank + 1, ref Rank_a)) {
			yield break;
		}
		int count = Rank_a.rank_list.Count;
		user_id = new int[count];
		nick_name = new string[count];
		icon_id = new string[count];
		chapter_count = new int[count];
		level_score = new int[count];
		for (int i = 0; i < count; i++) {
			Rank_Unit rank = Rank_a.rank_list [i];
			user_id [i] = (int)rank.user_id;
			nick_name [i] = rank.nickname != null ? Encoding.UTF8.GetString (rank.nickname) : "匿名";
			icon_id [i] = test.intance.touxiangSpriteName [rank.icon_id];
			chapter_count [i] = (int)rank.chapter_count;
			level_score [i] = rank.level_score;
		}
		Rank_Unit self = Rank_a.self_rank;
		PlayerPrefs.SetInt ("self_rankrank_index", self.rank_index);
		PlayerPrefs.SetString ("self_ranknick_name", self.nickname != null ? Encoding.UTF8.GetString (self.nickname) : string.Empty);
		PlayerPrefs.SetInt ("self_rankuser_id", (int)self.user_id);
		PlayerPrefs.SetInt ("self_rankchapter_count", (int)self.chapter_count);
		PlayerPrefs.SetInt ("self_ranklevel_score", self.level_score);
		PlayerPrefs.SetInt ("self_rankicon_id", self.icon_id);
		Register.intance.paihangbangcount = count;
		Register.intance.isloadpaihangban = true;
	}

	/// <summary>
	/// Clears the ranking screen's rows and fetches the ranking again.
	/// </summary>
	public static IEnumerator waitfresh ()
	{
		AchievementScreenManagersc.intance.resetPage ();
		yield return dravanixRank ();
	}

	/// <summary>
	/// Pays to go on after a fall in the tournament, or in a normal level (any other level_id);
	/// revive_cost is the crystal price the run asks, which the server takes.
	/// </summary>
	public static IEnumerator dravanixRevive (int revive_cost, uint level_id = CmdId.ArenaLevel)
	{
		Arena_Revive_r_Parameters Arena_Revive_r = new Arena_Revive_r_Parameters ();
		Arena_Revive_r.revive_count = (uint)revive_cost;
		Arena_Revive_r.level_id = level_id;
		WWW getData = Register.Post (CmdId.ArenaRevive, Arena_Revive_r);
		yield return getData;
		Arena_Revive_a_Parameters Arena_Revive_a = null;
		if (Register.Reply (getData, CmdId.ArenaRevive + 1, ref Arena_Revive_a)) {
			Singleton<InventoryManager>.Instance.Buycontinue (1, Arena_Revive_a.revive_cost.crystals);
			Register.intance.where = string.Empty;
			if (level_id == CmdId.ArenaLevel) {
				TournamentContinueDialog.intance.TutorialAccept ();
			} else {
				UIDialogBoxButton_changeName.intance.FuhuoFunction ();
			}
		}
	}

	/// <summary>
	/// A level starts: the server charges its stamina (the tournament's for level_id 888), and the
	/// helper's assist when assist_id names one, and hands back what is left; entered runs once it
	/// agrees.
	/// </summary>
	public static IEnumerator dravanixEnterLevel (uint level_id, uint assist_id, System.Action entered)
	{
		EnterLevel_r_Parameters EnterLevel_r = new EnterLevel_r_Parameters ();
		EnterLevel_r.level_id = level_id;
		EnterLevel_r.assist_id = assist_id;
		WWW getData = Register.Post (CmdId.EnterLevel, EnterLevel_r);
		yield return getData;
		EnterLevel_a_Parameters EnterLevel_a = null;
		if (!Register.Reply (getData, CmdId.EnterLevel + 1, ref EnterLevel_a)) {
			yield break;
		}
		if (level_id == CmdId.ArenaLevel) {
			TimeManager.tilizhi = (int)EnterLevel_a.strlength_left;
		} else {
			TimeManager.tilizhi_PVE = (int)EnterLevel_a.strlength_left;
		}
		Register.intance.leftxiezhucishu = (int)EnterLevel_a.assist_left;
		entered ();
	}

	/// <summary>
	/// A tournament run's end: the server keeps the player's best run (chapter_id, the stages
	/// reached) for the ranking; then back to the tournament screen. On a failure the confirm
	/// (AcceptButton_sure) goes back.
	/// </summary>
	public static IEnumerator dravanixArena_Chapter_Finish (int chapter_count)
	{
		Register.intance.where = "dravanixArena_Chapter_Finish";
		test.intance.Loading_Screenshow ();
		Arena_Chapter_Finish_r_Parameter Arena_Chapter_Finish = new Arena_Chapter_Finish_r_Parameter ();
		Arena_Chapter_Finish.chapter_id = (uint)chapter_count;
		WWW getData = Register.Post (CmdId.ArenaChapterFinish, Arena_Chapter_Finish);
		yield return getData;
		if (Register.Reply (getData, CmdId.ArenaChapterFinish + 1, ref Arena_Chapter_Finish)) {
			test.intance.Loading_Screenunshow ();
			Register.intance.where = string.Empty;
			Singleton<TournamentManager>.Instance.QuitTournament ();
		}
	}

	/// <summary>
	/// Tells the server of stamina bought back to full: level_id 888 is the tournament's stamina,
	/// any other the levels'. recover_count is the how-many-th purchase it is. The offer's button
	/// pays in the same tap (UIDialogBoxButton_changeName fills the stamina it was paid for), so
	/// nothing is sent when the stamina is still short after it.
	/// </summary>
	public static IEnumerator dravanixStrlengthrecover (int recover_count, int level_id)
	{
		yield return null;
		if (level_id == CmdId.ArenaLevel ? TimeManager.tilizhi < TimeManager.intance.tilishangxian : TimeManager.tilizhi_PVE < TimeManager.intance.tilishangxian_PVE) {
			yield break;
		}
		Strlength_Recover_r_Parameter Strlength_Recover_r = new Strlength_Recover_r_Parameter ();
		Strlength_Recover_r.recover_count = (uint)recover_count;
		Strlength_Recover_r.level_id = (uint)level_id;
		WWW getData = Register.Post (CmdId.StrlengthRecover, Strlength_Recover_r);
		yield return getData;
		Strlength_Recover_a_Parameter Strlength_Recover_a = null;
		if (!Register.Reply (getData, CmdId.StrlengthRecover + 1, ref Strlength_Recover_a)) {
			yield break;
		}
		if (level_id == CmdId.ArenaLevel) {
			TimeManager.tilizhi = TimeManager.intance.tilishangxian;
		} else {
			TimeManager.tilizhi_PVE = TimeManager.intance.tilishangxian_PVE;
			Register.intance.com_tili_buycount = recover_count;
		}
	}
}

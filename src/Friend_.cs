using UnityEngine;
using System.Collections;
using System.Text;
using com.elvodor.model;

public class Friend_ : MonoBehaviour
{
	public static string[] Friend_list_nick_name;
	public static int[] Friend_list_userid;
	public static int[] Friend_Mail_id;
	public static string[] strhaoyou_shenqing_touxiang;

	public static string[] Friendlistnickname;
	public static int[] Friendlistuserid;
	public static string[] Friendlast_login_timeeeeeeee;
	public static string[] strhaoyou_list_touxiang;
	public static bool[] can_interactive;
	/// <summary>
	/// Seconds since the Unix epoch of the last stamina sent to each friend.
	/// </summary>
	public static int[] last_interactive_time;

	public static string[] strtili_sender_name;
	public static int[] strtili_sender_id;
	public static string[] strstrtili_expired_time;
	public static string[] strstrtili_touxiang;
	public static int[] strstrtili_mailid;

	public static IEnumerator DravanixFriends_list ()
	{
		WWW getData = Register.Post (CmdId.FriendsList, new Friends_List_r ());
		yield return getData;
		Friends_List_a Friends_List_a = null;
		if (!Register.Reply (getData, CmdId.FriendsList + 1, ref Friends_List_a)) {
			yield break;
		}
		int count = Friends_List_a.friends.Count;
		Friendlistnickname = new string[count];
		Friendlistuserid = new int[count];
		Friendlast_login_timeeeeeeee = new string[count];
		strhaoyou_list_touxiang = new string[count];
		can_interactive = new bool[count];
		last_interactive_time = new int[count];
		long now = Utils.TimeSinceEpoch ();
		for (int i = 0; i < count; i++) {
			Friend_Unit friend = Friends_List_a.friends [i];
			Friendlistnickname [i] = Nickname (friend.nickname, friend.user_id);
			Friendlistuserid [i] = (int)friend.user_id;
			// Seen in the last ten minutes counts as online.
			long ago = now - (long)friend.last_login_time;
			Friendlast_login_timeeeeeeee [i] = ago < 600 ? "在线" : ago < 3600 ? ago / 60 + "分钟前" : ago < 86400 ? ago / 3600 + "小时前" : ago / 86400 + "天前";
			strhaoyou_list_touxiang [i] = test.intance.touxiangSpriteName [friend.icon_id];
			can_interactive [i] = friend.can_interactive == 1;
			last_interactive_time [i] = (int)friend.last_interactive_time;
		}
		ShowList (count, false);
	}

	/// <summary>
	/// Asks the player user_id to be a friend (from the player info screen).
	/// </summary>
	public static IEnumerator DravanixFriend_invite (int user_id, string type)
	{
		WWW getData = Invite (CmdId.FriendInvite, user_id);
		yield return getData;
		Friend_Invite_a_Parameters Friend_Invite_a = null;
		if (Register.Reply (getData, CmdId.FriendInvite + 1, ref Friend_Invite_a)) {
			test.intance.TipsScreenshow ("好友申请已发送", "提示");
		}
	}

	/// <summary>
	/// The friend requests sent to this player, which come as mails.
	/// </summary>
	public static IEnumerator vigossfriend_reqmail ()
	{
		WWW getData = Mails (CmdId.MailFriendRequest);
		yield return getData;
		MailList_a_Parameters MailList_a = null;
		if (!Register.Reply (getData, CmdId.MailList + 1, ref MailList_a)) {
			yield break;
		}
		int count = MailList_a.mail_list.Count;
		Friend_list_nick_name = new string[count];
		Friend_list_userid = new int[count];
		Friend_Mail_id = new int[count];
		strhaoyou_shenqing_touxiang = new string[count];
		for (int i = 0; i < count; i++) {
			Mail mail = MailList_a.mail_list [i];
			Friend_list_nick_name [i] = Nickname (mail.sender_name, mail.sender_id);
			Friend_list_userid [i] = (int)mail.sender_id;
			Friend_Mail_id [i] = (int)mail.mail_id;
			strhaoyou_shenqing_touxiang [i] = test.intance.touxiangSpriteName [mail.icon_id];
		}
		// The requests are the tab the friends screen opens on.
		if (FriendsScreenManager.intance != null) {
			FriendsScreenManager.intance.buttonlistSect = "sql";
		}
		ShowList (count, true);
	}

	/// <summary>
	/// The stamina friends sent this player, which comes as mails that expire.
	/// </summary>
	public static IEnumerator vigossfriend_interactivemail ()
	{
		WWW getData = Mails (CmdId.MailStrlength);
		yield return getData;
		MailList_a_Parameters MailList_a = null;
		if (!Register.Reply (getData, CmdId.MailList + 1, ref MailList_a)) {
			yield break;
		}
		int count = MailList_a.mail_list.Count;
		strtili_sender_name = new string[count];
		strtili_sender_id = new int[count];
		strstrtili_expired_time = new string[count];
		strstrtili_touxiang = new string[count];
		strstrtili_mailid = new int[count];
		long now = Utils.TimeSinceEpoch ();
		for (int i = 0; i < count; i++) {
			Mail mail = MailList_a.mail_list [i];
			strtili_sender_name [i] = Nickname (mail.sender_name, mail.sender_id);
			strtili_sender_id [i] = (int)mail.sender_id;
			strstrtili_expired_time [i] = ((mail.expired_time - now) / 3600) + "小时";
			strstrtili_touxiang [i] = test.intance.touxiangSpriteName [mail.icon_id];
			strstrtili_mailid [i] = (int)mail.mail_id;
		}
		ShowList (count, false);
	}

	/// <summary>
	/// Accepts a friend request: reading its mail makes the two players friends.
	/// </summary>
	public static IEnumerator vigossreadmail_friend (int mail_id, int index)
	{
		WWW getData = ReadMail (mail_id);
		yield return getData;
		MailRead_a_Parameters MailRead_a = null;
		if (Register.Reply (getData, CmdId.MailRead + 1, ref MailRead_a)) {
			if (FriendsScreenManager.intance != null) {
				FriendsScreenManager.intance.ischangeyeshu = true;
			}
			yield return vigossfriend_reqmail ();
		}
	}

	/// <summary>
	/// Refuses a friend request by deleting its mail.
	/// </summary>
	public static IEnumerator vigossdelmail_friend (int mail_id, int index)
	{
		MailDel_r_Parameters MailDel_r = new MailDel_r_Parameters ();
		MailDel_r.mail_id = (ulong)mail_id;
		WWW getData = Register.Post (CmdId.MailDel, MailDel_r);
		yield return getData;
		MailDel_a_Parameters MailDel_a = null;
		if (Register.Reply (getData, CmdId.MailDel + 1, ref MailDel_a)) {
			if (FriendsScreenManager.intance != null) {
				FriendsScreenManager.intance.ischangeyeshu = true;
			}
			yield return vigossfriend_reqmail ();
		}
	}

	/// <summary>
	/// Takes the stamina of a gift mail: one point of level stamina, counted among today's gifts.
	/// </summary>
	public static IEnumerator vigossreadmail_tili (int mail_id, int index)
	{
		WWW getData = ReadMail (mail_id);
		yield return getData;
		MailRead_a_Parameters MailRead_a = null;
		if (Register.Reply (getData, CmdId.MailRead + 1, ref MailRead_a)) {
			TimeManager.tilizhi_PVE++;
			Register.intance.jieshoutilicount++;
			if (FriendsScreenManager.intance != null) {
				FriendsScreenManager.intance.ischangeyeshu = true;
			}
			yield return vigossfriend_interactivemail ();
		}
	}

	/// <summary>
	/// A friend request (FriendInvite) or a stamina gift (FriendInteractive) from this player to user_id.
	/// </summary>
	public static WWW Invite (uint cmd_id, int user_id)
	{
		Friend_Invite_r_Parameters Friend_Invite_r = new Friend_Invite_r_Parameters ();
		Friend_Invite_r.user_id = Singleton<BackendInterface>.Instance.GetUserID ();
		Friend_Invite_r.friend_id = (uint)user_id;
		return Register.Post (cmd_id, Friend_Invite_r);
	}

	static WWW Mails (uint mail_type)
	{
		MailList_r_Parameters MailList_r = new MailList_r_Parameters ();
		MailList_r.req_mail_type = mail_type;
		return Register.Post (CmdId.MailList, MailList_r);
	}

	static WWW ReadMail (int mail_id)
	{
		MailRead_r_Parameters MailRead_r = new MailRead_r_Parameters ();
		MailRead_r.mail_id = (ulong)mail_id;
		return Register.Post (CmdId.MailRead, MailRead_r);
	}

	/// <summary>
	/// A player without a nickname is shown by user id.
	/// </summary>
	static string Nickname (byte[] nickname, uint user_id)
	{
		return nickname != null ? Encoding.UTF8.GetString (nickname) : user_id.ToString ();
	}

	/// <summary>
	/// Pages a list just fetched on the friends screen, when it is open, at the page shown (one back
	/// when a taken row emptied the last page); the request list (mails) fills its rows from the
	/// request arrays.
	/// </summary>
	public static void ShowList (int count, bool mails)
	{
		if (FriendsScreenManager.intance == null) {
			return;
		}
		FriendsScreenManager.intance.hasnoshenqing.SetActive (count == 0);
		if (count == 0) {
			FriendsScreenManager.intance.ischangeyeshu = false;
			FriendsScreenManager.intance.setupSelctlist ();
			FriendsScreenManager.intance.pageShow_hasnoshuji ();
		} else if (mails) {
			FriendsScreenManager.intance.setpage (count);
			FriendsScreenManager.intance.pageShowtextChange ();
		} else {
			FriendsScreenManager.intance.setpage (count);
			FriendsScreenManager.intance.haoyouliebiao ();
		}
	}
}

using UnityEngine;
using System.Collections;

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
		throw new System.NotImplementedException();
	}

	public static IEnumerator DravanixFriend_invite (int user_id, string type)
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator vigossfriend_reqmail ()
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator vigossfriend_interactivemail ()
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator vigossreadmail_friend (int mail_id, int index)
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator vigossdelmail_friend (int mail_id, int index)
	{
		throw new System.NotImplementedException();
	}

	public static IEnumerator vigossreadmail_tili (int mail_id, int index)
	{
		throw new System.NotImplementedException();
	}
}

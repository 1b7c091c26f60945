/*
 * Fetches the player's mail when the object starts and turns the reply into parallel static
 * arrays, one set for notices and one for reward mails, each indexed by the mail's place in its
 * own list. Mails of any other type are dropped. The reward-taken flags and the unread count are
 * filled first. Then the sizes go to PlayerPrefs and the UIgonggaoManager on the same object is
 * told to refresh, so that screen reads the arrays only once they are complete.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using com.elvodor.model;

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

	/// <summary>
	/// Fetches the mailbox for the mail screen: the notices, the reward mails with what they carry,
	/// which rewards were taken (Register.islingqu, by mail id) and how many mails are unread; then the
	/// screen lists it.
	/// </summary>
	IEnumerator Start ()
	{
		WWW getData = Register.Post (CmdId.MailList, new MailList_r_Parameters ());
		yield return getData;
		MailList_a_Parameters MailList_a = null;
		// A failed reply ends here and leaves the arrays and counts from any earlier fetch as they
		// were.
		if (!Register.Reply (getData, CmdId.MailList + 1, ref MailList_a)) {
			yield break;
		}
		List<Mail> gonggao = MailList_a.mail_list.FindAll (mail => mail.mail_type == CmdId.MailNotice);
		List<Mail> jiangli = MailList_a.mail_list.FindAll (mail => mail.mail_type == CmdId.MailReward);
		gonggaotitle = new string[gonggao.Count];
		gonggaocontent = new string[gonggao.Count];
		gonggaotime = new long[gonggao.Count];
		gonggaoid = new int[gonggao.Count];
		jianglititle = new string[jiangli.Count];
		jianglicontent = new string[jiangli.Count];
		jianglitime = new long[jiangli.Count];
		jiangliid = new int[jiangli.Count];
		jianglicoins = new int[jiangli.Count];
		jianglicrystals = new int[jiangli.Count];
		jiangliarena_scores = new int[jiangli.Count];
		jiangliitem_id = new int[jiangli.Count];
		numberunreadmail = 0;
		// islingqu is indexed by mail id, so it is sized one past the highest id: ids 3 and 7 give
		// 8 slots, and an empty mailbox gives one slot.
		ulong lastid = 0;
		foreach (Mail mail in MailList_a.mail_list) {
			lastid = System.Math.Max (lastid, mail.mail_id);
		}
		Register.intance.islingqu = new bool[lastid + 1];
		for (int i = 0; i < gonggao.Count; i++) {
			gonggaotitle [i] = Encoding.UTF8.GetString (gonggao [i].title);
			gonggaocontent [i] = Encoding.UTF8.GetString (gonggao [i].content);
			gonggaotime [i] = (long)gonggao [i].create_time;
			gonggaoid [i] = (int)gonggao [i].mail_id;
			// A mail_flag of 0 counts as unread, for notices and rewards alike.
			numberunreadmail += gonggao [i].mail_flag == 0 ? 1 : 0;
		}
		for (int i = 0; i < jiangli.Count; i++) {
			// The reward's contents come as encoded bytes inside the mail and are decoded to an
			// attachment record before the amounts are read.
			Mail_Attachment_Parameters attachment = Singleton<BackendInterface>.Instance.FromBytes<Mail_Attachment_Parameters> (jiangli [i].attachment);
			jianglititle [i] = Encoding.UTF8.GetString (jiangli [i].title);
			jianglicontent [i] = Encoding.UTF8.GetString (jiangli [i].content);
			jianglitime [i] = (long)jiangli [i].create_time;
			jiangliid [i] = (int)jiangli [i].mail_id;
			jianglicoins [i] = (int)attachment.coins;
			jianglicrystals [i] = (int)attachment.crystals;
			jiangliarena_scores [i] = (int)attachment.arena_scores;
			// Only the first attached item is kept, and 0 stands for none.
			jiangliitem_id [i] = attachment.item_list.Count > 0 ? (int)attachment.item_list [0].item_id : 0;
			numberunreadmail += jiangli [i].mail_flag == 0 ? 1 : 0;
			Register.intance.islingqu [jiangli [i].mail_id] = jiangli [i].mail_flag != 0;
		}
		PlayerPrefs.SetInt ("Gonggao_size", gonggao.Count);
		PlayerPrefs.SetInt ("Jiangli_size", jiangli.Count);
		GetComponent<UIgonggaoManager> ().refreshstart = true;
	}
}

/*
 * Fetches the player's assist list from the server and unpacks it into parallel static arrays,
 * where index nn in every array describes the same list entry. The static coroutine builds an
 * A8_CMD envelope holding the user id, the device key from Load1 and one AssistList command. It
 * serializes that envelope with protobuf and posts it with WWW, then decodes the reply and handles
 * each returned command. It returns an IEnumerator, so it runs only when passed to StartCoroutine
 * on some MonoBehaviour. Other code reads the arrays once the coroutine has filled them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.elvodor.model;
using System.Text;

public class Player_assist : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static Player_assist intance;
	public Player_assist ()
	{
	


	}
	public static int[] itemNowID = new int[5];
	public static int[] userid;
	public static string[] nick_name;
	public static string[] icon_id;
	public static int[] is_friend;
	public static int[] user_equip_head;
	public static int[] user_equip_body;
	public static int[] user_equip_weapon;
	public static int[] user_equip_shield;
	public static int[] user_equip_trail;
	public static int useridnow;
	public static string usernamenow;
	public static string playertouxiangnow;
	public static int YN_fhnow;
	// Use this for initialization
	void Start ()
	{
		intance = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public static IEnumerator vigossplayer_assist ()
	{
		// The loading screen is hidden only on the success branch. On a network error, a tip is
		// shown instead.
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		uint myid = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.user_id = myid;
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();		
		cmd.cmd_id = CmdId.AssistList;
		a8.cmd_list.Add (cmd);
		MemoryStream streamA8 = new MemoryStream ();			
		ProtoBuf.Serializer.Serialize<A8_CMD> (streamA8, a8);
		// Rewinding to 0 is required, because serialization leaves the position at the end and
		// Read would otherwise copy nothing.
		streamA8.Position = 0;
		int lengthA8 = (int)streamA8.Length;
		byte[] bufferA8 = new byte[lengthA8];
		streamA8.Read (bufferA8, 0, lengthA8);
		// Passing a byte array makes WWW send it as the POST body.
		WWW getData = new WWW (Load1.intance.url, bufferA8);
		yield return getData;
		if (getData.error != null && !getData.error.Equals (string.Empty)) {
			Debug.Log (getData.error + "kkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkkk");
			test.intance.TipsScreenshow ("由于您的网络不好，不能显示好友协助。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);	
			A8_CMD rec_cmd = ProtoBuf.Serializer.Deserialize<A8_CMD> (stream_rec);		
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_resultcmd_resultcmd_result" + rec_c.cmd_result);
				// Any nonzero result is passed to Register.resultmaneger together with "0".
				if (rec_c.cmd_result == 0) {
					// The reply carries the request's command id plus one.
					if (rec_c.cmd_id == CmdId.AssistList + 1) {
						byte[] buff = rec_c.cmd_parameter;					
						Stream oo = new MemoryStream (buff);				
						Player_Assist_List_a_Parameter Player_Assist_List_a = ProtoBuf.Serializer.Deserialize<Player_Assist_List_a_Parameter> (oo);
						test.intance.showFHscreen ();
						// Every array is reallocated to the reply's list size on each run, which
						// discards earlier data. An empty list leaves all the arrays empty.
						userid = new int[Player_Assist_List_a.assist_list.Count];
						nick_name = new string[Player_Assist_List_a.assist_list.Count];
						icon_id = new string[Player_Assist_List_a.assist_list.Count];
						is_friend = new int[Player_Assist_List_a.assist_list.Count];
						user_equip_head = new int[Player_Assist_List_a.assist_list.Count];
						user_equip_body = new int[Player_Assist_List_a.assist_list.Count];
						user_equip_weapon = new int[Player_Assist_List_a.assist_list.Count];
						user_equip_shield = new int[Player_Assist_List_a.assist_list.Count];
						user_equip_trail = new int[Player_Assist_List_a.assist_list.Count];
						for (int nn = 0; nn < Player_Assist_List_a.assist_list.Count; nn++)
						{
                            // A player with no equipment gets default ids 3, 4, 1, 2 and 19 for
                            // head, body, weapon, shield and trail.
                            if (Player_Assist_List_a.assist_list[nn].user_equip.Count == 0)
                            {
                                user_equip_head[nn] = 3;
                                user_equip_body[nn] = 4;
                                user_equip_weapon[nn] = 1;
                                user_equip_shield[nn] = 2;
                                user_equip_trail[nn] = 19;
                            }
                            else
                            {
						// Otherwise at least five entries are expected, in head, body, weapon,
						// shield, trail order. Each zero item_id is replaced in place with the
						// same default used above. Fewer than five entries throws an index
						// exception.
						if(Player_Assist_List_a.assist_list[nn].user_equip[0].item_id==0)
						{
							Player_Assist_List_a.assist_list[nn].user_equip[0].item_id=3;
						}if(Player_Assist_List_a.assist_list[nn].user_equip[1].item_id==0)
						{
							Player_Assist_List_a.assist_list[nn].user_equip[1].item_id=4;
						}if(Player_Assist_List_a.assist_list[nn].user_equip[2].item_id==0)
						{
							Player_Assist_List_a.assist_list[nn].user_equip[2].item_id=1;
						}if(Player_Assist_List_a.assist_list[nn].user_equip[3].item_id==0)
						{
							Player_Assist_List_a.assist_list[nn].user_equip[3].item_id=2;
						}if(Player_Assist_List_a.assist_list[nn].user_equip[4].item_id==0)
						{
							Player_Assist_List_a.assist_list[nn].user_equip[4].item_id=19;
						}
						user_equip_head[nn] = (int)Player_Assist_List_a.assist_list [nn].user_equip [0].item_id;
						user_equip_body[nn] = (int)Player_Assist_List_a.assist_list [nn].user_equip [1].item_id;
						user_equip_weapon[nn] = (int)Player_Assist_List_a.assist_list [nn].user_equip [2].item_id;
						user_equip_shield[nn] = (int)Player_Assist_List_a.assist_list [nn].user_equip [3].item_id;
						user_equip_trail[nn] = (int)Player_Assist_List_a.assist_list [nn].user_equip [4].item_id;
                            }
						// Stores the sprite name looked up by the server's icon index, not the
						// index itself.
						icon_id[nn]=test.intance.touxiangSpriteName[(int)Player_Assist_List_a.assist_list [nn].icon_id];
						// Nickname bytes are decoded as UTF-8.
						nick_name[nn] = Encoding.UTF8.GetString (Player_Assist_List_a.assist_list [nn].nickname);
						is_friend [nn] = (int)Player_Assist_List_a.assist_list [nn].is_friend;
						userid [nn] = (int)Player_Assist_List_a.assist_list [nn].user_id;
						// Rewritten on every iteration with the same count. With an empty list it
						// is not assigned at all and keeps its earlier value.
						Register.intance.haoyouxiezhucount=Player_Assist_List_a.assist_list.Count;
						}
					}
				} else {
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}

		
		}
	}
}

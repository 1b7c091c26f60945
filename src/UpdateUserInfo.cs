/*
 * Each coroutine wraps one typed request in a CMD and packs it into an A8_CMD envelope with the
 * current user id and Load1.intance.key. It posts the protobuf bytes to Load1.intance.url with WWW
 * and yields until the reply arrives. The reply is decoded as another A8_CMD, and every CMD in it
 * is checked. An entry with a zero cmd_result and the matching reply id (request id plus one) is
 * decoded and applied to shared game state and UI. A non-zero result goes to
 * Register.intance.resultmaneger. On a network error a tip is shown instead of handling the reply.
 */
using Ionic;
using JsonFx.Json;
using System.Text;
using System.IO;
using System.Collections;
using SearchRequest;
using System;
using com.elvodor.model;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Start and Update do nothing; the working members are static coroutines, which only run their
/// yield steps when passed to a MonoBehaviour's StartCoroutine.
/// </summary>
public class Updateuserinfo : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Requests the profile of user id and shows it in the friend search result panel with an apply
	/// button.
	/// </summary>
	public static IEnumerator dravanixFrindinfo (int id)
	{
		test.intance.Loading_Screenshow ();
		// DeviceInfo is filled only to copy the key into the envelope; the object itself is not
		// sent.
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		a8.user_id = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();
		// The server answers with cmd_id one higher than the request, which the reply loop
		// compares against.
		cmd.cmd_id = CmdId.UserInfo;

		UserInfo_r_Parameters UserInfo_r = new UserInfo_r_Parameters ();
		UserInfo_r.req_id = ((uint)(id));
		Stream parameters = new MemoryStream ();
		Serializer.Serialize (parameters, UserInfo_r);
		// Rewinding is required because Serialize leaves the position at the end, where Read would
		// copy no bytes.
		parameters.Position = 0;
		int parametersLength = ((int)(parameters.Length));
		byte[] parametersBytes = new byte[parametersLength];
		// One Read call fills the whole array because a MemoryStream returns every remaining byte
		// up to the requested count.
		parameters.Read (parametersBytes, 0, parametersLength);
		cmd.cmd_parameter = parametersBytes;
		a8.cmd_list.Add (cmd);
		Stream streamA8 = new MemoryStream ();
		Serializer.Serialize (streamA8, a8);
		streamA8.Position = 0;
		int length = ((int)(streamA8.Length));
		byte[] buffer = new byte[length];
		streamA8.Read (buffer, 0, length);
		// Passing a byte array makes WWW send a POST with that array as the body.
		WWW getData = new WWW (Load1.intance.url, buffer);
		yield return getData;
		// An empty error string counts as success, the same as null.
		if (getData.error != null && !(getData.error.Equals (string.Empty))) {
			Debug.Log (getData.error);
			test.intance.TipsScreenshow ("由于您的网络不好，不能搜索其他玩家信息。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);
			A8_CMD rec_cmd = Serializer.Deserialize<A8_CMD>(stream_rec);
			int cmd_size = rec_cmd.cmd_list.Count;
			// Entries are handled in order; one whose id does not match the expected reply is
			// skipped silently when its result is zero.
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_result" + rec_c.cmd_result);
				if (rec_c.cmd_result == 0) {
					if (rec_c.cmd_id == CmdId.UserInfo + 1) {
						byte[] buff = rec_c.cmd_parameter;
						Stream replyParameters = new MemoryStream (buff);
						UserInfo_a_Parameters UserInfo_a;
						UserInfo_a = Serializer.Deserialize<UserInfo_a_Parameters> (replyParameters);
						string touxiang = string.Empty;
						// icon_id indexes the sprite-name array directly; for example, icon_id 2
						// picks touxiangSpriteName[2].
						touxiang = test.intance.touxiangSpriteName [UserInfo_a.req_info.icon_id];
						FriendsScreenManager.intance.FxinxiParent.SetActive(false);
						FriendsScreenManager.intance.ForSearch.SetActive (true);
						// GameObject.Find returns only active objects, so this lookup depends on
						// the named page being active at this point.
						GameObject.Find ("UI Friends Screen friendsxinxiforsearch").GetComponent<FriendsxinxiPage> ().mbutton.GetComponent<BoxCollider> ().size = new Vector3 (101.4f, 51.3f, 1);
						Register.intance.isrecommend_addfriend = false;
						Debug.Log ("......................test............        :" + (UserInfo_a.req_info.nickname != null ? Encoding.UTF8.GetString(UserInfo_a.req_info.nickname) : string.Empty));
						// The nickname arrives as UTF-8 bytes; when it is absent, the numeric user
						// id is shown as the name instead.
						if (UserInfo_a.req_info.nickname != null) {
							GameObject.Find ("UI Friends Screen friendsxinxiforsearch").GetComponent<FriendsxinxiPage> ().Setup (test.intance.CutUsername (Encoding.UTF8.GetString (UserInfo_a.req_info.nickname)), "申请", string.Empty, touxiang, "buttonGreen", string.Empty, false, (int)UserInfo_a.req_info.user_id);
						} else {
							GameObject.Find ("UI Friends Screen friendsxinxiforsearch").GetComponent<FriendsxinxiPage> ().Setup (UserInfo_a.req_info.user_id.ToString (), "申请", string.Empty, touxiang, "buttonGreen", string.Empty, false, (int)UserInfo_a.req_info.user_id);
						}
					}
				} else {
					// Failures are reported per entry, so a reply with several failing entries
					// calls resultmaneger once for each.
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}
		}
	}
	/// <summary>
	/// Same request as dravanixFrindinfo, but the reply fills the local player view and equipment
	/// preview instead of the friend search panel.
	/// </summary>
	public static IEnumerator dravanixUserInfo (int id)
	{
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		a8.user_id = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();
		cmd.cmd_id = CmdId.UserInfo;
		
		UserInfo_r_Parameters UserInfo_r = new UserInfo_r_Parameters ();
		UserInfo_r.req_id = ((uint)(id));
		Stream parameters = new MemoryStream ();
		Serializer.Serialize (parameters, UserInfo_r);
		parameters.Position = 0;
		int parametersLength = ((int)(parameters.Length));
		byte[] parametersBytes = new byte[parametersLength];
		parameters.Read (parametersBytes, 0, parametersLength);
		cmd.cmd_parameter = parametersBytes;
		a8.cmd_list.Add (cmd);
		Stream streamA8 = new MemoryStream ();
		Serializer.Serialize (streamA8, a8);
		streamA8.Position = 0;
		int length = ((int)(streamA8.Length));
		byte[] buffer = new byte[length];
		streamA8.Read (buffer, 0, length);
		WWW getData = new WWW (Load1.intance.url, buffer);
		yield return getData;
		if (getData.error != null && !(getData.error.Equals (string.Empty))) {
			Debug.Log (getData.error);
			test.intance.TipsScreenshow ("您的网络不好，请连接网络。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);
			A8_CMD rec_cmd = Serializer.Deserialize<A8_CMD>(stream_rec);
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_result" + rec_c.cmd_result);
				if (rec_c.cmd_result == 0) {
					if (rec_c.cmd_id == CmdId.UserInfo + 1) {
						byte[] buff = rec_c.cmd_parameter;
						Stream replyParameters = new MemoryStream (buff);
						UserInfo_a_Parameters UserInfo_a;
						UserInfo_a = Serializer.Deserialize<UserInfo_a_Parameters> (replyParameters);
						// The best arena rank is stored as text for later display.
						Register.intance.jingjichangzuigaopaiming = UserInfo_a.req_info.top_arena_rank.ToString ();
						if (UserInfo_a.req_info.nickname == null) {
							test.intance.playername = UserInfo_a.req_info.user_id.ToString ();		
						} else {
							test.intance.playername = test.intance.CutUsername (Encoding.UTF8.GetString (UserInfo_a.req_info.nickname));
						} 
						
						test.intance.iconplayer = test.intance.touxiangSpriteName [UserInfo_a.req_info.icon_id];
						// An empty equipment list shows the default look: a fixed helmet name plus
						// the names of items 4, 1, 2 and 19 from ItemGetKey.
						if (UserInfo_a.req_info.user_equip.Count == 0) {
							test.intance.copyRoot ();
							test.intance.showPlayers ("helm_feathered", GM.intance.ItemGetKey [4].Name, GM.intance.ItemGetKey [1].Name, GM.intance.ItemGetKey [2].Name, GM.intance.ItemGetKey [19].Name);
							ShowDialogBoxButton_evdevan.intance.ShowDialog (Register.intance.Userinfo_);
						} else if (UserInfo_a.req_info.user_equip.Count == 5) {
							if (UserInfo_a.req_info.user_equip [0].item_id == 0) {
								UserInfo_a.req_info.user_equip [0].item_id = 3;
							}
							if (UserInfo_a.req_info.user_equip [1].item_id == 0) {
								UserInfo_a.req_info.user_equip [1].item_id = 4;
							}
							if (UserInfo_a.req_info.user_equip [2].item_id == 0) {
								UserInfo_a.req_info.user_equip [2].item_id = 1;
							}
							if (UserInfo_a.req_info.user_equip [3].item_id == 0) {
								UserInfo_a.req_info.user_equip [3].item_id = 2;
							}
							if (UserInfo_a.req_info.user_equip [4].item_id == 0) {
								UserInfo_a.req_info.user_equip [4].item_id = 19;
							}
							Debug.Log (".....................................................0" + UserInfo_a.req_info.user_equip [0].item_id);
							Debug.Log (".....................................................1" + UserInfo_a.req_info.user_equip [1].item_id);
							Debug.Log (".....................................................2" + UserInfo_a.req_info.user_equip [2].item_id);
							Debug.Log (".....................................................3" + UserInfo_a.req_info.user_equip [3].item_id);
							Debug.Log (".....................................................4" + UserInfo_a.req_info.user_equip [4].item_id);
							
							// This branch runs the same steps in the same order as the empty-list
							// branch: copyRoot, then showPlayers with five item names, then the
							// user info dialog.
							test.intance.copyRoot ();
							// Each item id indexes ItemGetKey directly, and index 0 is never used
							// here because every zero was replaced above.
							test.intance.showPlayers (GM.intance.ItemGetKey [(int)UserInfo_a.req_info.user_equip [0].item_id].Name, GM.intance.ItemGetKey [(int)UserInfo_a.req_info.user_equip [1].item_id].Name, GM.intance.ItemGetKey [(int)UserInfo_a.req_info.user_equip [2].item_id].Name, GM.intance.ItemGetKey [(int)UserInfo_a.req_info.user_equip [3].item_id].Name, GM.intance.ItemGetKey [(int)UserInfo_a.req_info.user_equip [4].item_id].Name);
							ShowDialogBoxButton_evdevan.intance.ShowDialog (Register.intance.Userinfo_);
						}
						// Set after every successful UserInfo reply, whatever the equipment count.
						test.intance.takePlayershowT = true;
					}
				} else {
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}
		}
	}
	
	/// <summary>
	/// Sends a new nickname as UTF-8 bytes. On success it either raises the success callback for
	/// the guided flow or shows the rename dialog.
	/// </summary>
	public static IEnumerator dravanixUpdateName (string nickname)
	{
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		a8.user_id = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();
		cmd.cmd_id = CmdId.UpdateName;
		
		UpdateName_r_Parameters UpdateName_r = new UpdateName_r_Parameters ();
		UpdateName_r.nickname = Encoding.UTF8.GetBytes(nickname);
		Stream parameters = new MemoryStream ();
		Serializer.Serialize (parameters, UpdateName_r);
		parameters.Position = 0;
		int parametersLength = ((int)(parameters.Length));
		byte[] parametersBytes = new byte[parametersLength];
		parameters.Read (parametersBytes, 0, parametersLength);
		cmd.cmd_parameter = parametersBytes;
		a8.cmd_list.Add (cmd);
		Stream streamA8 = new MemoryStream ();
		Serializer.Serialize (streamA8, a8);
		streamA8.Position = 0;
		int length = ((int)(streamA8.Length));
		byte[] buffer = new byte[length];
		streamA8.Read (buffer, 0, length);
		WWW getData = new WWW (Load1.intance.url, buffer);
		// Cleared when the request is sent, before the reply is known, so it ends up false on the
		// error path and the success path alike.
		test.intance.changenameT=false;
		yield return getData;
		if (getData.error != null && !(getData.error.Equals (string.Empty))) {
			Debug.Log (getData.error);
			
			test.intance.TipsScreenshow ("由于您的网络不好，修改昵称不成功。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			Stream stream_rec = new MemoryStream (getData.bytes);
			A8_CMD rec_cmd = Serializer.Deserialize<A8_CMD>(stream_rec);
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_result" + rec_c.cmd_result);
				if (rec_c.cmd_result == 0) {
					if (rec_c.cmd_id == CmdId.UpdateName + 1) {
						byte[] buff = rec_c.cmd_parameter;
						Stream replyParameters = new MemoryStream (buff);
						UpdateName_a_Parameters UpdateName_a;
						UpdateName_a = Serializer.Deserialize<UpdateName_a_Parameters> (replyParameters);
						// The echoed nickname is only logged; the local player name is not updated
						// here.
						Debug.Log (string.Empty+Encoding.Default.GetString(UpdateName_a.nickname));
						// While isxinshouyindao is set, success raises the callback event and
						// clears the flag, so later renames show the normal dialog instead.
						if(Register.intance.isxinshouyindao)
						{
							EventManager.RaiseOnCallBackSuccess();
							Register.intance.isxinshouyindao=false;
						}
						else
						{
						UIDialogBoxButton_changeName_quan.intance.showdialog();
						}
					}
				} else {
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Sends a new icon id. On success it shows the dialog unless Register.intance.where equals
	/// "xinshouyindao".
	/// </summary>
	public static IEnumerator dravanixUpdateicon (uint iconId)
	{
		test.intance.Loading_Screenshow ();
		DeviceInfo device = new DeviceInfo ();
		device.Unique_id = Load1.intance.key;
		A8_CMD a8 = new A8_CMD ();
		// Only logs a stored value; it plays no part in the request.
		Debug.Log ("                test                   "+Singleton<InventoryManager>.Instance.GetotherData ("dravanix"));
		a8.user_id = Singleton<BackendInterface>.Instance.GetUserID ();
		a8.key = device.Unique_id;
		CMD cmd = new CMD ();
		cmd.cmd_id = CmdId.UpdateIcon;
		
		UpdateIcon_r_Parameters UpdateIcon_r = new UpdateIcon_r_Parameters ();
		UpdateIcon_r.icon_id = iconId;
		Stream parameters = new MemoryStream ();
		Serializer.Serialize (parameters, UpdateIcon_r);
		parameters.Position = 0;
		int parametersLength = ((int)(parameters.Length));
		byte[] parametersBytes = new byte[parametersLength];
		parameters.Read (parametersBytes, 0, parametersLength);
		cmd.cmd_parameter = parametersBytes;
		a8.cmd_list.Add (cmd);
		Stream streamA8 = new MemoryStream ();
		Serializer.Serialize (streamA8, a8);
		streamA8.Position = 0;
		int length = ((int)(streamA8.Length));
		byte[] buffer = new byte[length];
		streamA8.Read (buffer, 0, length);
		WWW getData = new WWW (Load1.intance.url, buffer);
		yield return getData;
		if (getData.error != null && !(getData.error.Equals (string.Empty))) {
			Debug.Log (getData.error);
			
			test.intance.TipsScreenshow ("由于您的网络不好，修改头像不成功。。", string.Empty);
		} else {
			test.intance.Loading_Screenunshow ();
			// Cleared as soon as a reply arrives without a network error, before the result code
			// is checked, so it is also cleared when the server rejects the change.
			test.intance.planehideT=false;
			Stream stream_rec = new MemoryStream (getData.bytes);
			A8_CMD rec_cmd = Serializer.Deserialize<A8_CMD>(stream_rec);
			int cmd_size = rec_cmd.cmd_list.Count;
			for (int i = 0; i < cmd_size; i++) {
				CMD rec_c = rec_cmd.cmd_list [i];
				Debug.Log ("cmd_result" + rec_c.cmd_result);
				if (rec_c.cmd_result == 0) {
					if (rec_c.cmd_id == CmdId.UpdateIcon + 1) {
						byte[] buff = rec_c.cmd_parameter;
						Stream replyParameters = new MemoryStream (buff);
						UpdateIcon_a_Parameters UpdateIcon_a;
						UpdateIcon_a = Serializer.Deserialize<UpdateIcon_a_Parameters> (replyParameters);
						Debug.Log ("icon_idicon_idicon_idicon_idicon_id"+UpdateIcon_a.icon_id);
						// Equals is called on where, so where must be non-null whenever a
						// successful icon reply arrives.
						if(!Register.intance.where.Equals("xinshouyindao"))
						{
						UIDialogBoxButton_evdevan.intance.Showdialog_ ();
						}
							
					}
				} else {
					// A non-zero code skips the dialog; planehideT has already been cleared above.
					Register.intance.resultmaneger (rec_c.cmd_result, "0");
				}
			}
		}
	}
	
}

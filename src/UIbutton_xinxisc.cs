/*
 * Handles taps on info, mail and reward buttons by switching on the tapped object's name, and
 * fills one confirmation dialog that Start spawns. A mail item reads its GonggaoItemset, looks up
 * a stored read state for it, lowers the unread count if it was unread, and records the mail id on
 * Register. A reward item takes gold, points and diamonds from GM's reward table by the item's id.
 * OnClick relies on Start having run first, because dialogBox is only set there.
 */
using UnityEngine;

public class UIbutton_xinxisc : MonoBehaviour
{
	public static UIbutton_xinxisc intance;
	public GameObject prefabtishi;
	private UIConfirmationBoxsc dialogBox;
	public static int id;
	void Start()
	{
		intance = this;
		// One dialog is spawned for each button when it starts, and every later click reuses it.
		GameObject prefabdialog = Singleton<UIManager>.Instance.SpawnPrefab(prefabtishi);
		dialogBox = prefabdialog.GetComponent<UIConfirmationBoxsc>();
	}
	public void OnClick()
	{
		// The names come from the object itself: UIgonggaoManager names each list item it builds
		// "DragDropItem".
		switch(transform.name)
		{
		case "selectframe2":
			dialogBox.SetUp("\n\n暂未开放",null,null,null,false,0,0,0,0,0);
			// Invoke finds hidebox by its name string, so renaming that method silently stops the
			// box from hiding.
			Invoke("hidebox",2.0f);
			break;
		case "selectframe3":
			dialogBox.SetUp("\n\n在英雄榜获得前10名",null,null,null,false,0,0,0,0,0);
			Invoke("hidebox",2.0f);
			break;
		case "DragDropItem":
			// Set to true for mails that carry a reward; the reward list case below sets it to
			// false.
			Register.intance.m_isgonggaojiangli=true;
			if(GetComponent<GonggaoItemset>().Isshowcoins)
			{
			// The key is the mail id minus one, so mail 5 reads the value stored under "4".
			string readStateKey=((GetComponent<GonggaoItemset>().Mails_id-1).ToString());
			uint readState=Singleton<InventoryManager>.Instance.GetotherData(readStateKey);
			// A read state of 2 marks a mail already read, so the unread count is not decremented again.
			if(readState==2)
			{
			Debug.Log("yijingchakanleyijingchakanleyijingchakanleyijingchakanleyijingchakanleyijingchakanle   jiangli");
			}
			else
			{
			Debug.Log("kefuduan                                "+GetComponent<GonggaoItemset>().Mails_id);
			dialogBox.SetUp(GetComponent<GonggaoItemset>().Content,null,null,"公告",GetComponent<GonggaoItemset>().Isshowcoins,GetComponent<GonggaoItemset>().Jianglicoins,GetComponent<GonggaoItemset>().Jiangliarena_scores,GetComponent<GonggaoItemset>().Jianglicrystals,GetComponent<GonggaoItemset>().Jiangliitem_id,GetComponent<GonggaoItemset>().Jiangli_id);
				Register.intance.mail_id=(ulong)GetComponent<GonggaoItemset>().Mails_id;
				LevelSelectUIController.numberunreadmail--;
			}
			}
			else
			{
				GetComponent<Collider>().enabled=true;
			string readStateKey=((GetComponent<GonggaoItemset>().Mails_id-1).ToString());
			uint readState=Singleton<InventoryManager>.Instance.GetotherData(readStateKey);
			if(readState==2)
			{
				Debug.Log("yijingchakanleyijingchakanleyijingchakanleyijingchakanleyijingchakanleyijingchakanle   gonggao");
			}
			else
			{
				Debug.Log("haimeiyouchakande gonggao");
				LevelSelectUIController.numberunreadmail--;
			}
				GetComponent<Collider>().enabled=true;
			Register.intance.isgonggao=true;
			// Unlike the reward branch, a notice opens its dialog whether or not it was read
			// before.
			dialogBox.SetUp(GetComponent<GonggaoItemset>().Content,null,null,"公告",GetComponent<GonggaoItemset>().Isshowcoins,GetComponent<GonggaoItemset>().Jianglicoins,GetComponent<GonggaoItemset>().Jiangliarena_scores,GetComponent<GonggaoItemset>().Jianglicrystals,GetComponent<GonggaoItemset>().Jiangliitem_id,GetComponent<GonggaoItemset>().Jiangli_id);
			Register.intance.mail_id=(ulong)GetComponent<GonggaoItemset>().Mails_id;
			}
			break;
		case "DragDropItem1":
			Register.intance.m_isgonggaojiangli=false;
			Register.intance.mail_id=(ulong)GetComponent<Rewardtemset>().nowid;
			// Gold, points and diamonds come from the reward entry for nowid, and both item fields
			// are passed as zero.
			dialogBox.SetUp("恭喜您获得如下奖励！！！",null,null,"领取奖励",true,GM.intance.rewarddiction[GetComponent<Rewardtemset>().nowid].gold,GM.intance.rewarddiction[GetComponent<Rewardtemset>().nowid].jifen,GM.intance.rewarddiction[GetComponent<Rewardtemset>().nowid].zuanshi,0,0);

			break;
		}
	}
	public void hidebox()
	{
		Singleton<WindowManager>.Instance.HideDialog(dialogBox);
	}
	/// <summary>
	/// Adds 100 to the "reward"+id status, so id 37 raises "reward37", the value UIfriendxinxiBox2
	/// tests, and then refreshes the record list.
	/// </summary>
	public void vigosswaitachievement(int id)
	{
		Singleton<InventoryManager>.Instance.SetAchievementStatus("reward"+id,100.0f+Singleton<InventoryManager>.Instance.GetAchievementStatus("reward"+id));
		UIRecordManager.intance.Refresh();
		Debug.Log("username=========================================================>"+id);
	}
}

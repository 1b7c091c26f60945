/*
 * Shows a paged grid of FriendsxinxiPage rows, six per page in two columns of three. The rows are
 * filled from the static arrays in Friend_ and Register, chosen by the section key in
 * buttonlistSect. setpage turns an item count into pagecount and pageendcount, the number of rows
 * on the last page. Each redraw destroys the old rows with setupSelctlist and builds the current
 * page with updateSelctlist, which counts pageendcount down on the last page. Update applies a
 * section layout once whenever startlistfresh is set, and on its first frame requests the request
 * list through a coroutine.
 */
using System;
using UnityEngine;

public class FriendsScreenManager : UIDialogBox
{
	public static FriendsScreenManager intance;

	/// <summary>
	/// Section key. "fl", "sql", "ads" and "tm" pick the row setup in updateSelctlist and the
	/// layout in Update; any other value leaves rows unfilled by the switch.
	/// </summary>
	public string buttonlistSect = "fl";

	public UILabel pageShowtext;

	public GameObject FriendsxinxiPrefab;

	public GameObject FxinxiParent;

	public GameObject AddfrObj;

	public GameObject FrameForground;

	public GameObject ForSearch;

	public GameObject Tuijian;

	public UILabel playerID;

	public UILabel errorinput;

	public GameObject hasnoshenqing;

	public GameObject jieshoutili;

	public UILabel jieshoutilishu;

	public UILabel hasnoshenqingg;

	/// <summary>
	/// When true, the next Update applies the layout for buttonlistSect once and clears it.
	/// </summary>
	public bool startlistfresh = true;

	/// <summary>
	/// When set, setpage steps back one page if the shown last page no longer exists; setpage
	/// clears it afterwards.
	/// </summary>
	public bool ischangeyeshu;

	/// <summary>
	/// True until the first Update, which then requests the request list once.
	/// </summary>
	private bool chushihua = true;

	private int friendcountfl = 44;

	private int friendcountsql = 34;

	private int friendcounttm = 33;

	private int pagecount = 1;

	private int pageselect = 1;

	/// <summary>
	/// Local positions of the six cells, indexed [column, row].
	/// </summary>
	private Vector3[,] fmxinxiP = new Vector3[2, 3];

	/// <summary>
	/// Rows still to build on the last page; updateSelctlist decrements it for each cell there.
	/// pageendcountbeifen keeps the setpage value so it can be restored.
	/// </summary>
	private int pageendcount;

	private int pageendcountbeifen;

	/// <summary>
	/// When true, updateSelctlist first fills each row from the Friend_ request arrays.
	/// </summary>
	private bool earliest;

	private bool isshow;

	/// <summary>
	/// Set by a forward page turn, so that the next backward turn restores pageendcount once.
	/// </summary>
	private bool selectnextTrue = true;

	private void Start()
	{
		FriendsScreenManager.intance = this;
		this.jieshoutili.SetActive(false);
	}

	/// <summary>
	/// Returns an empty string for null, removes a trailing "sbl", then keeps at most six
	/// characters. For example, "abcdefghsbl" becomes "abcdefgh" and then "abcdef".
	/// </summary>
	private string CutUsername(string name)
	{
		string text = string.Empty;
		if (name != null)
		{
			text = name;
		}
		if (text.Length >= 3 && text.Substring(text.Length - 3) == "sbl")
		{
			text = text.Substring(0, text.Length - 3);
		}
		if (text.Length > 6)
		{
			text = text.Substring(0, 6);
		}
		return text;
	}

	public void setpage(int friendcount)
	{
		if (!this.buttonlistSect.Equals("ads"))
		{
			this.AddfrObj.SetActive(false);
		}
		// Example: 14 items give 14 % 6 = 2 rows on the last page and 14 / 6 + 1 = 3 pages. 12
		// items give a full last page of 6 and 2 pages. 0 items give 0 pages.
		this.pageendcount = friendcount % 6;
		if (this.pageendcount == 0)
		{
			// This check runs before pagecount is updated, so it compares against the old count.
			// Example: going from 13 to 12 items while page 3 of 3 is shown moves the view to page
			// 2.
			if (this.ischangeyeshu && this.pageselect == this.pagecount)
			{
				this.pageselect--;
			}
			this.pageendcount = 6;
			this.pagecount = friendcount / 6;
		}
		else
		{
			this.pagecount = friendcount / 6 + 1;
		}
		this.pageendcountbeifen = this.pageendcount;
		this.ischangeyeshu = false;
	}

	public void pageShow_hasnoshuji()
	{
		this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), 1, 1);
	}

	public void pageShowtextChange()
	{
		this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), this.pageselect, this.pagecount);
		this.earliest = true;
		this.setupSelctlist();
		this.updateSelctlist(this.pageselect);
	}

	public void haoyouliebiao()
	{
		Debug.Log(";;;;;;;;;;;;;;;;;;;" + this.pageselect);
		this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), this.pageselect, this.pagecount);
		this.setupSelctlist();
		this.updateSelctlist(this.pageselect);
	}

	private void shenqinglist()
	{
		Register.intance.where = "shenqinglist";
		// Runs on this object, so Unity stops the coroutine if the object is disabled or
		// destroyed.
		base.StartCoroutine(Friend_.vigossfriend_reqmail());
	}

	/// <summary>
	/// Builds the rows of page yeshu. Cell (i, j) reads item j + 3 * i + (yeshu - 1) * 6, so on
	/// page 2 the last cell (1, 2) reads item 11. The last-page test follows pageselect, not yeshu.
	/// </summary>
	private void updateSelctlist(int yeshu)
	{
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				// On the last page the first column fills top to bottom before the second, and
				// building stops when pageendcount reaches zero. With 2 rows left, only cells (0,
				// 0) and (0, 1) appear.
				if (this.pageselect == this.pagecount)
				{
					Debug.Log(";;;;;;;;;;;;;;;;;;;;;;;;;;;" + this.pageendcount);
					if (this.pageendcount <= 0)
					{
						return;
					}
					this.pageendcount--;
				}
				// The "ads" layout starts one row (125 units) lower: cell (1, 2) goes to (380,
				// -375) there and to (380, -250) elsewhere.
				if (this.buttonlistSect.Equals("ads"))
				{
					this.fmxinxiP[i, j] = new Vector3(i * 380f, j * -125f - 125f, 0f);
				}
				else
				{
					this.fmxinxiP[i, j] = new Vector3(i * 380f, j * -125f, 0f);
				}
				GameObject row = UnityEngine.Object.Instantiate(this.FriendsxinxiPrefab) as GameObject;
				row.transform.parent = this.FxinxiParent.transform;
				row.transform.localPosition = this.fmxinxiP[i, j];
				row.transform.localScale = new Vector3(1f, 1f, 1f);
				// Request rows are filled here. The section switch below may fill the same row
				// again; for "sql" it adds nothing, so the request data stays.
				if (this.earliest)
				{
					if (i == 0)
					{
						row.GetComponent<FriendsxinxiPage>().Setupmailhaoyou(test.intance.CutUsername(Friend_.Friend_list_nick_name[j + (yeshu - 1) * 6]), string.Empty, string.Empty, Friend_.strhaoyou_shenqing_touxiang[j + (yeshu - 1) * 6], string.Empty, string.Empty, true, Friend_.Friend_list_userid[j + (yeshu - 1) * 6], Friend_.Friend_Mail_id[j + (yeshu - 1) * 6], j + (yeshu - 1) * 6);
					}
					else
					{
						row.GetComponent<FriendsxinxiPage>().Setupmailhaoyou(test.intance.CutUsername(Friend_.Friend_list_nick_name[j + 3 + (yeshu - 1) * 6]), string.Empty, string.Empty, Friend_.strhaoyou_shenqing_touxiang[j + 3 + (yeshu - 1) * 6], string.Empty, string.Empty, true, Friend_.Friend_list_userid[j + 3 + (yeshu - 1) * 6], Friend_.Friend_Mail_id[j + 3 + (yeshu - 1) * 6], j + 3 + (yeshu - 1) * 6);
					}
				}
				switch (this.buttonlistSect)
				{
				case "fl":
					if (i == 0)
					{
						// A last-login value equal to the online marker is shown as is; any other
						// value gets a prefix label. can_interactive decides whether the send
						// button shows, and last_interactive_time feeds the cooldown.
						if (Friend_.Friendlast_login_timeeeeeeee[j + (yeshu - 1) * 6].Equals("在线"))
						{
							row.GetComponent<FriendsxinxiPage>().Setupsongtili(test.intance.CutUsername(Friend_.Friendlistnickname[j + (yeshu - 1) * 6]), string.Empty, Friend_.Friendlast_login_timeeeeeeee[j + (yeshu - 1) * 6], Friend_.strhaoyou_list_touxiang[j + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Gift ", false, Friend_.can_interactive[j + (yeshu - 1) * 6], Friend_.Friendlistuserid[j + (yeshu - 1) * 6], Friend_.last_interactive_time[j + (yeshu - 1) * 6]);
						}
						else
						{
							row.GetComponent<FriendsxinxiPage>().Setupsongtili(test.intance.CutUsername(Friend_.Friendlistnickname[j + (yeshu - 1) * 6]), string.Empty, "最后登录：" + Friend_.Friendlast_login_timeeeeeeee[j + (yeshu - 1) * 6], Friend_.strhaoyou_list_touxiang[j + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Gift ", false, Friend_.can_interactive[j + (yeshu - 1) * 6], Friend_.Friendlistuserid[j + (yeshu - 1) * 6], Friend_.last_interactive_time[j + (yeshu - 1) * 6]);
						}
					}
					else if (Friend_.Friendlast_login_timeeeeeeee[j + 3 + (yeshu - 1) * 6].Equals("在线"))
					{
						row.GetComponent<FriendsxinxiPage>().Setupsongtili(test.intance.CutUsername(Friend_.Friendlistnickname[j + 3 + (yeshu - 1) * 6]), string.Empty, Friend_.Friendlast_login_timeeeeeeee[j + 3 + (yeshu - 1) * 6], Friend_.strhaoyou_list_touxiang[j + 3 + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Gift ", false, Friend_.can_interactive[j + 3 + (yeshu - 1) * 6], Friend_.Friendlistuserid[j + 3 + (yeshu - 1) * 6], Friend_.last_interactive_time[j + 3 + (yeshu - 1) * 6]);
					}
					else
					{
						row.GetComponent<FriendsxinxiPage>().Setupsongtili(test.intance.CutUsername(Friend_.Friendlistnickname[j + 3 + (yeshu - 1) * 6]), string.Empty, "最后登录：" + Friend_.Friendlast_login_timeeeeeeee[j + 3 + (yeshu - 1) * 6], Friend_.strhaoyou_list_touxiang[j + 3 + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Gift ", false, Friend_.can_interactive[j + 3 + (yeshu - 1) * 6], Friend_.Friendlistuserid[j + 3 + (yeshu - 1) * 6], Friend_.last_interactive_time[j + 3 + (yeshu - 1) * 6]);
					}
					break;
				case "sql":
					break;
				case "ads":
					if (i == 0)
					{
						// An empty recommended nickname falls back to the user id as text.
						if (!Register.intance.strhaoyou_tuijian_nickname[j + (yeshu - 1) * 6].Equals(string.Empty))
						{
							row.GetComponent<FriendsxinxiPage>().Setup(Register.intance.strhaoyou_tuijian_nickname[j + (yeshu - 1) * 6], "申请", string.Empty, Register.intance.strhaoyou_add_touxiang[j + (yeshu - 1) * 6], "buttonGreen", string.Empty, false, Register.intance.strhaoyou_tuijian_userid[j + (yeshu - 1) * 6]);
						}
						else
						{
							row.GetComponent<FriendsxinxiPage>().Setup(Register.intance.strhaoyou_tuijian_userid[j + (yeshu - 1) * 6].ToString(), "申请", string.Empty, Register.intance.strhaoyou_add_touxiang[j + (yeshu - 1) * 6], "buttonGreen", string.Empty, false, Register.intance.strhaoyou_tuijian_userid[j + (yeshu - 1) * 6]);
						}
					}
					else if (!Register.intance.strhaoyou_tuijian_nickname[j + 3 + (yeshu - 1) * 6].Equals(string.Empty))
					{
						row.GetComponent<FriendsxinxiPage>().Setup(Register.intance.strhaoyou_tuijian_nickname[j + 3 + (yeshu - 1) * 6], "申请", string.Empty, Register.intance.strhaoyou_add_touxiang[j + 3 + (yeshu - 1) * 6], "buttonGreen", string.Empty, false, Register.intance.strhaoyou_tuijian_userid[j + 3 + (yeshu - 1) * 6]);
					}
					else
					{
						row.GetComponent<FriendsxinxiPage>().Setup(Register.intance.strhaoyou_tuijian_userid[j + 3 + (yeshu - 1) * 6].ToString(), "申请", string.Empty, Register.intance.strhaoyou_add_touxiang[j + 3 + (yeshu - 1) * 6], "buttonGreen", string.Empty, false, Register.intance.strhaoyou_tuijian_userid[j + 3 + (yeshu - 1) * 6]);
					}
					break;
				case "tm":
					if (i == 0)
					{
						// Gift rows show the remaining time after a prefix label and pass the
						// absolute item index as the row's position.
						row.GetComponent<FriendsxinxiPage>().Setupmailhaoyou(test.intance.CutUsername(Friend_.strtili_sender_name[j + (yeshu - 1) * 6]), string.Empty, "剩余时间：" + Friend_.strstrtili_expired_time[j + (yeshu - 1) * 6], Friend_.strstrtili_touxiang[j + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Add", false, Friend_.strtili_sender_id[j + (yeshu - 1) * 6], Friend_.strstrtili_mailid[j + (yeshu - 1) * 6], j + (yeshu - 1) * 6);
					}
					else
					{
						row.GetComponent<FriendsxinxiPage>().Setupmailhaoyou(test.intance.CutUsername(Friend_.strtili_sender_name[j + 3 + (yeshu - 1) * 6]), string.Empty, "剩余时间：" + Friend_.strstrtili_expired_time[j + 3 + (yeshu - 1) * 6], Friend_.strstrtili_touxiang[j + 3 + (yeshu - 1) * 6], string.Empty, "UI_Friends_Physical_Add", false, Friend_.strtili_sender_id[j + 3 + (yeshu - 1) * 6], Friend_.strstrtili_mailid[j + 3 + (yeshu - 1) * 6], j + 3 + (yeshu - 1) * 6);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Destroys every row under FxinxiParent. Unity removes them at the end of the frame, so the
	/// loop sees a stable child count, and rows built in the same frame sit beside the old ones
	/// until then.
	/// </summary>
	public void setupSelctlist()
	{
		for (int i = 0; i < this.FxinxiParent.transform.childCount; i++)
		{
			UnityEngine.Object.Destroy(this.FxinxiParent.transform.GetChild(i).gameObject);
		}
	}

	/// <summary>
	/// Does nothing on the last page; otherwise it advances one page and redraws.
	/// </summary>
	public void buttonnextEvent()
	{
		Debug.Log("pageselect" + this.pageselect);
		Debug.Log("pagecount" + this.pagecount);
		if (this.pageselect == this.pagecount)
		{
			return;
		}
		this.pageselect++;
		Debug.Log("pageselect" + this.pageselect);
		Debug.Log("pagecount" + this.pagecount);
		this.selectnextTrue = true;
		this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), this.pageselect, this.pagecount);
		this.setupSelctlist();
		this.updateSelctlist(this.pageselect);
	}

	public void buttonupEvent()
	{
		if (this.pageselect == 1)
		{
			return;
		}
		// Moving forward onto the last page uses up pageendcount, so restoring the setpage value
		// here lets a later return build the full last page. Example: with 14 items, page 3 builds
		// 2 rows and leaves 0; going back restores 2.
		if (this.selectnextTrue)
		{
			this.selectnextTrue = false;
			this.pageendcount = this.pageendcountbeifen;
		}
		this.pageselect--;
		this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), this.pageselect, this.pagecount);
		this.setupSelctlist();
		this.updateSelctlist(this.pageselect);
	}

	/// <summary>
	/// Section switch: "tm" shows the gift counter, and "sql" requests the request list and turns
	/// on request rows. "ads" shows the add-friend controls and hides the foreground frame without
	/// resetting the page. "fl", "sql" and "tm" return to page 1 and clear isshow.
	/// </summary>
	private void Update()
	{
		if (this.startlistfresh)
		{
			string section = this.buttonlistSect;
			if (section != null)
			{
				if (!(section == "fl"))
				{
					if (!(section == "sql"))
					{
						if (!(section == "ads"))
						{
							if (section == "tm")
							{
								this.jieshoutili.SetActive(true);
								this.isshow = false;
								this.earliest = false;
								this.pageselect = 1;
								this.FrameForground.SetActive(true);
							}
						}
						else
						{
							this.FxinxiParent.SetActive(true);
							this.jieshoutili.SetActive(false);
							this.earliest = false;
							this.AddfrObj.SetActive(true);
							this.FrameForground.SetActive(false);
							this.setupSelctlist();
						}
					}
					else
					{
						this.jieshoutili.SetActive(false);
						this.isshow = false;
						this.earliest = true;
						this.pageselect = 1;
						this.shenqinglist();
						this.FrameForground.SetActive(true);
					}
				}
				else
				{
					this.jieshoutili.SetActive(false);
					this.isshow = false;
					this.earliest = false;
					this.pageselect = 1;
					this.FrameForground.SetActive(true);
				}
			}
			// The label shows page 1 here, and page 1 rows are built only if isshow is set.
			this.pageShowtext.text = string.Format(Localization.Localize("pageshowtext"), 1, this.pagecount);
			this.setupSelctlist();
			if (this.isshow)
			{
				this.updateSelctlist(1);
			}
			this.startlistfresh = false;
		}
		if (this.chushihua)
		{
			this.AddfrObj.SetActive(false);
			this.shenqinglist();
			this.chushihua = false;
		}
		if (this.jieshoutili.activeInHierarchy)
		{
			// Refreshes the received count every frame while the gift counter is visible, shown
			// against a fixed 30.
			this.jieshoutilishu.text = Localization.Localize("frmeiritili") + Register.intance.jieshoutilicount.ToString() + "/30";
		}
	}
}

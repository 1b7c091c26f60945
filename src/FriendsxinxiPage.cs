/*
 * Fills one friend row prefab. Each Setup variant writes the name, two labels and three sprite
 * names, toggles the optional buttonAcobj and stores ids on the row. Setupsongtili can also hide
 * the send button during a one-hour cooldown. It starts a coroutine that updates a minutes:seconds
 * label each second and shows the button again when time runs out.
 */
using System;
using System.Collections;
using UnityEngine;

public class FriendsxinxiPage : MonoBehaviour
{
	public UILabel frname;

	public UILabel mbuttonlabel;

	public UILabel lognxinxilabel;

	public UILabel fasong_cd;

	public GameObject fasong_cd_obj;

	public UISprite iconplayer;

	public UISprite iconbutton;

	public UISprite iconmbutton;

	public GameObject buttonAcobj;

	public GameObject mbutton;

	public GameObject UIFriendScreenfriendxinxi;

	/// <summary>
	/// Set in Start by every row, so it points to whichever row started last.
	/// </summary>
	public static FriendsxinxiPage intance;

	public int userid;

	public int Mailid;

	public int Dijige;

	private void Start()
	{
		FriendsxinxiPage.intance = this;
	}

	public void Setup(string Frname, string Mbuttonlabel, string Lognxinxilabel, string Iconplayer, string Iconbutton, string Iconmbutton, bool buttonacobjt, int user_id)
	{
		this.frname.text = Frname;
		this.mbuttonlabel.text = Mbuttonlabel;
		this.lognxinxilabel.text = Lognxinxilabel;
		this.iconplayer.spriteName = Iconplayer;
		this.iconbutton.spriteName = Iconbutton;
		this.iconmbutton.spriteName = Iconmbutton;
		// buttonAcobj is optional; the other label and sprite references are expected to be
		// assigned.
		if (this.buttonAcobj != null)
		{
			this.buttonAcobj.SetActive(buttonacobjt);
		}
		this.userid = user_id;
	}

	public void Setupmail(string Frname, string Mbuttonlabel, string Lognxinxilabel, string Iconplayer, string Iconbutton, string Iconmbutton, bool buttonacobjt, int user_id, int mailid)
	{
		this.frname.text = Frname;
		this.mbuttonlabel.text = Mbuttonlabel;
		this.lognxinxilabel.text = Lognxinxilabel;
		this.iconplayer.spriteName = Iconplayer;
		this.iconbutton.spriteName = Iconbutton;
		this.iconmbutton.spriteName = Iconmbutton;
		if (this.buttonAcobj != null)
		{
			this.buttonAcobj.SetActive(buttonacobjt);
		}
		this.userid = user_id;
		this.Mailid = mailid;
	}

	public void Setupmailhaoyou(string Frname, string Mbuttonlabel, string Lognxinxilabel, string Iconplayer, string Iconbutton, string Iconmbutton, bool buttonacobjt, int user_id, int mailid, int dijige)
	{
		this.frname.text = Frname;
		this.mbuttonlabel.text = Mbuttonlabel;
		this.lognxinxilabel.text = Lognxinxilabel;
		this.iconplayer.spriteName = Iconplayer;
		this.iconbutton.spriteName = Iconbutton;
		this.iconmbutton.spriteName = Iconmbutton;
		if (this.buttonAcobj != null)
		{
			this.buttonAcobj.SetActive(buttonacobjt);
		}
		this.userid = user_id;
		this.Mailid = mailid;
		this.Dijige = dijige;
	}

	public void Setupsongtili(string Frname, string Mbuttonlabel, string Lognxinxilabel, string Iconplayer, string Iconbutton, string Iconmbutton, bool buttonacobjt, bool mbutton_, int user_id, int cd_time)
	{
		this.frname.text = Frname;
		this.mbuttonlabel.text = Mbuttonlabel;
		this.lognxinxilabel.text = Lognxinxilabel;
		this.iconplayer.spriteName = Iconplayer;
		this.iconbutton.spriteName = Iconbutton;
		this.iconmbutton.spriteName = Iconmbutton;
		if (this.buttonAcobj != null)
		{
			this.buttonAcobj.SetActive(buttonacobjt);
		}
		if (this.mbutton != null)
		{
			this.mbutton.SetActive(mbutton_);
		}
		Debug.Log("                                ...." + mbutton_);
		// Runs only when sending is not allowed: the cooldown label is shown and counted down.
		if (!mbutton_)
		{
			this.fasong_cd_obj.SetActive(true);
			DateTime now = DateTime.UtcNow;
			// Seconds since the epoch in UTC, as cd_time is, whatever the zone and summer time.
			DateTime epoch = new DateTime(1970, 1, 1);
			int nowSeconds = (int)(now - epoch).TotalSeconds;
			Debug.Log("                  result" + nowSeconds);
			// cd_time is the last send in Unix seconds. Example: now 1,000,000 and cd_time 999,000
			// give 1,000 seconds elapsed and 2,600 left. Elapsed time of 3,600 or more gives zero
			// or less, so the countdown ends at once. A cd_time in the future would exceed 3,600
			// and is capped.
			int secondsLeft = 3600 - (nowSeconds - cd_time);
			Debug.Log("                  result" + secondsLeft);
			if (secondsLeft > 3600)
			{
				secondsLeft = 3600;
			}
			base.StartCoroutine(this.Countdownm(secondsLeft, this.fasong_cd, this.mbutton));
		}
		this.userid = user_id;
	}

	/// <summary>
	/// Decrements before showing, so 2,600 first displays 2,599 as 43 minutes 19 seconds. The 3,600
	/// cap keeps the largest shown value at 59:59. When time is zero or less, the loop is skipped,
	/// the label is cleared and the button is shown.
	/// </summary>
	public IEnumerator Countdownm(int time, UILabel label, GameObject mbutton_)
	{
		while (time > 0)
		{
			time--;
			label.text = (time / 60 % 60).ToString() + "：" + (time % 60).ToString().PadLeft(2, '0');
			yield return new WaitForSeconds(1f);
		}
		label.text = string.Empty;
		mbutton_.SetActive(true);
		yield break;
	}
}

/*
 * Tournament rules dialog that shows the reward for the player's saved rank bracket and, each
 * frame, the current and historical best ranks. It also fades the scroll bar unless it is moving
 * or the mouse is held over the list area.
 */
using UnityEngine;
using System;

public class UItournamentguizeManager : UIDialogBox
{
	public static FriendsScreenManager intance;
	public UILabel pageShowtext;
	public UILabel histrorylishizuigao;
	public UILabel dangqianzuigao;
	public UIScrollBar sbarFram;
	public UISprite sbarkuang;
	public UISprite sbar;
	public UILabel[] rewardRank=new UILabel[3];
	/// <summary>
	/// `Start` fills all 10 labels, numbering them 1 to 10.
	/// </summary>
	public UILabel[] rewardText=new UILabel[10];

	/// <summary>
	/// Full-opacity colours are captured in `Start` and used as the baseline for fading.
	/// </summary>
	private Color sbarframc;
	private Color sbarc;
	private float sbarvalue;
	private float sbarsale;
	/// <summary>
	/// The previous frame's scroll value and bar size are kept here to detect changes.
	/// </summary>
	private float sbarvalue1;
	private float sbarsale1;
	void Start()
	{
		sbarc=sbar.color;
		sbarframc=sbarkuang.color;
		for(int i=0;i<10;i++)
		{
			rewardText[i].text=string.Format(Localization.Localize("rewardText"),i+1);
		}
	}
	void setRankReward(int id)
	{
		rewardRank[0].text=GM.intance.reward_tourRank[id].zuanshi.ToString();
		rewardRank[1].text=GM.intance.reward_tourRank[id].gold.ToString();
		rewardRank[2].text=GM.intance.reward_tourRank[id].jifen.ToString();
	}
	void OnEnable()
	{
		pageShowtext.text=Localization.Localize("TournamentRules");
		// Ranks 1–10 use their own `reward_tourRank` entry, and 11–30, 31–50, 51–70 and 71–100 map
		// to entries 11–14; for example, rank 42 uses entry 12. A rank of 0, a negative rank or
		// one above 100 shows zeros.
		if(PlayerPrefs.GetInt("self_rankrank_index")>0&&PlayerPrefs.GetInt("self_rankrank_index")<=10)
		{
			setRankReward(PlayerPrefs.GetInt("self_rankrank_index"));
		}
		else if(PlayerPrefs.GetInt("self_rankrank_index")>10&&PlayerPrefs.GetInt("self_rankrank_index")<=30)
		{
			setRankReward(11);
		}
		else if(PlayerPrefs.GetInt("self_rankrank_index")>30&&PlayerPrefs.GetInt("self_rankrank_index")<=50)
		{
			setRankReward(12);
		}
		else if(PlayerPrefs.GetInt("self_rankrank_index")>50&&PlayerPrefs.GetInt("self_rankrank_index")<=70)
		{
			setRankReward(13);
		}
		else if(PlayerPrefs.GetInt("self_rankrank_index")>70&&PlayerPrefs.GetInt("self_rankrank_index")<=100)
		{
			setRankReward(14);
		}
		else
		{
			rewardRank[0].text=0.ToString();
			rewardRank[1].text=0.ToString();
			rewardRank[2].text=0.ToString();
		}
	}
	void Update()
	{
		sbarvalue=sbarFram.value;
		sbarsale=sbarFram.barSize;
		// Because `&&` binds tighter than `||`, the mouse test needs both button 0 held and the
		// cursor inside x 187–950, y 61–508. When nothing changed and that is false, the frame and
		// bar drop to 10% and 20% alpha.
		if(sbarvalue!=sbarvalue1||sbarsale!=sbarsale1||Input.GetMouseButton(0)&&(Input.mousePosition.x>187&&Input.mousePosition.x<950
		   &&Input.mousePosition.y>61&&Input.mousePosition.y<508))
		{
			sbarkuang.color=new Color(sbarframc.r,sbarframc.g,sbarframc.b,sbarframc.a);
			sbar.color=new Color(sbarc.r,sbarc.g,sbarc.b,sbarc.a);
		}
		else
		{
			sbarkuang.color=new Color(sbarframc.r,sbarframc.g,sbarframc.b,sbarframc.a*0.1f);
			sbar.color=new Color(sbarc.r,sbarc.g,sbarc.b,sbarc.a*0.2f);
		}

		// A saved rank of 0 means there is no current rank.
		if(PlayerPrefs.GetInt("self_rankrank_index")!=0)
		{
			dangqianzuigao.text=string.Format(Localization.Localize("Tournamentbaochi"),PlayerPrefs.GetInt("self_rankrank_index"));
		}
		else
		{
			dangqianzuigao.text=Localization.Localize("TournamentRewardtext1");
		}
		if(Register.intance.zuigaomuqianpaiming!=0)
		{
			histrorylishizuigao.text=String.Format(Localization.Localize("Tournamentlishizuigao"),Register.intance.zuigaomuqianpaiming);
		}
		else
		{
			histrorylishizuigao.text=Localization.Localize("TournamentRewardtext2");
		}
		// These are recorded after the comparison so the next frame compares against this one.
		sbarvalue1=sbarFram.value;
		sbarsale1=sbarFram.barSize;
	}
}

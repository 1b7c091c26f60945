/*
 * Fills a scrolling leaderboard panel. Update watches a load flag on Register.intance. When the
 * flag is set, it calls pageFor, which refreshes the player's own row from PlayerPrefs and adds
 * one prefab entry per ranked player from the static Jingjichang arrays. Update then clears the
 * flag. Start stores the instance in the static intance field, hides the Game Center button and
 * shows either the Amazon or the Google Play button depending on the billing platform. Accept
 * sends dialog value 1 to the platform achievements view and every other value to the base dialog.
 */
using UnityEngine;
using System.Linq;
using System.Text;

///<summary>
/// 成就界面，滚动页的显示
///</summary>
public class AchievementScreenManagersc : UIDialogBox
{
	// the achievement prefab, a derivative of GUIRectButtonLabel.prefab
	public GameObject achievementEntry;
    // the page button object
    public GameObject pagebutton;
	// the scrollingPanel to add these buttons to
	public ScrollingPanel panel;
   // UILabel widget, to display overall completition information
   public UILabel percentCompleteLabel;
   // UILabel widget, to display overall completition information
   public UILabel percentComplete;
   public UILabel playerName;
   public UILabel playerGrade;
   public UILabel playerRank;
   public UISprite Touxiang;
   public UISprite Touxiangframe;

   public GameObject gameCenterButton;
   public GameObject googlePlayButton;
   public GameObject amazonAppStoreButton;
    // 完成的关卡数
   public static int completeLevel;
   public static int friendsCount;
   public GameObject Panelobj;
   /// <summary>
   /// Returns an empty string for null. For names of three or more characters it drops a trailing
   /// sbl suffix and then keeps at most the first six characters, so abcdefghsbl becomes abcdefgh
   /// and then abcdef. Shorter names come back unchanged.
   /// </summary>
   private string CutUsername( string name)
   {
       string username = string.Empty;
       if (null != name)
       {
           username = name;
       }
       
       if (username.Length >= 3)
       {
           if (username.Substring(username.Length - 3) == "sbl")
           {
               username = username.Substring(0, username.Length - 3);
           }
           if (username.Length > 6)
           {
                username = username.Substring(0, 6);
           }
       }
       return username;
   }
    
   /// <summary>
   /// Builds entries for indexes pagestart up to but not including pageend, so every Jingjichang
   /// array must hold at least pageend items. New entries are added beside any existing children,
   /// then the panel is rearranged.
   /// </summary>
   void pageFor(int pagestart, int pageend)
   {
       UnityEngine.Debug.Log("               ,,,,,,,,,,,,,,,,,,,,,,,,,,,                    :"+pageend);
       GameObject firstButton = null;
       //自己刷新
       if (PlayerPrefs.GetInt("self_rankrank_index") == 0) 
       {
           playerRank.text = Localization.Localize("wenshangbang"); 
       }
       else
       {
           playerRank.text = PlayerPrefs.GetInt("self_rankrank_index").ToString();
       }
       // An empty stored nickname falls back to the stored user id.
       if (!PlayerPrefs.GetString("self_ranknick_name").Equals(string.Empty))
       {
           playerName.text = CutUsername(PlayerPrefs.GetString("self_ranknick_name"));
       }
       else
       {
            playerName.text = PlayerPrefs.GetInt("self_rankuser_id").ToString();
       }
       percentComplete.text = PlayerPrefs.GetInt("self_rankchapter_count").ToString() + Localization.Localize("Off"); 
       playerGrade.text = PlayerPrefs.GetInt("self_ranklevel_score").ToString();
       // The stored icon id indexes the sprite-name table directly, so it must be a valid index
       // into touxiangSpriteName.
       Touxiang.spriteName = test.intance.touxiangSpriteName[PlayerPrefs.GetInt("self_rankicon_id")];
       //enerate a new button for each achievement
	   for (int i = pagestart; i < pageend; i++)
	   {
	      // instantiate a new button from the prefab to add to the scroll
	      GameObject addAchievement = NGUITools.AddChild(panel.gameObject,achievementEntry);
		  // Only the entry for index 0 is kept for the final SelectChild call.
		  if (i==0) firstButton=addAchievement;
	      // re-name the button so it is differentiated in the hierarchy for debugging
	      addAchievement.name = "Ach"+i.ToString("00");
          
	      // set up the achievement entry, AchievementEntryParamsc is used to populate said buttons
	      AchievementEntryParamsc newEntryParams = addAchievement.GetComponentInChildren<AchievementEntryParamsc>();
		  if (newEntryParams)
		    {
                // The first three ranks get no rank text and a numbered frame sprite instead, so i
                // = 0 gives UI_Heroes_Frame_01. From index 3 on, the rank text is i + 1, so i = 3
                // shows 4 with no frame.
                if (i < 3)
                {
                    //排名
                    if (!Jingjichang.nick_name[i].Equals("匿名"))
                    {                    
                        newEntryParams.Setup(string.Empty, CutUsername(Jingjichang.nick_name[i]), Jingjichang.chapter_count[i].ToString() + "  " + Localization.Localize("Off"),
                          Jingjichang.level_score[i].ToString(), "UI_Heroes_Frame_0" + (i + 1), Jingjichang.icon_id[i], "UI_PlayerInfo_Frame", Jingjichang.user_id[i]);
                    }
                    else
                    {
                        newEntryParams.Setup(string.Empty, Jingjichang.user_id[i].ToString(), Jingjichang.chapter_count[i].ToString() + "  " + Localization.Localize("Off"),
                          Jingjichang.level_score[i].ToString(), "UI_Heroes_Frame_0" + (i + 1), Jingjichang.icon_id[i], "UI_PlayerInfo_Frame", Jingjichang.user_id[i]);
                    }

                }
                else
                {
                    if (!Jingjichang.nick_name[i].Equals("匿名"))
                    {
                        newEntryParams.Setup((i + 1).ToString(), CutUsername(Jingjichang.nick_name[i]), Jingjichang.chapter_count[i].ToString() + "  " + Localization.Localize("Off"),
                          Jingjichang.level_score[i].ToString(), string.Empty, Jingjichang.icon_id[i], "UI_PlayerInfo_Frame", Jingjichang.user_id[i]); 
                    }
                    else
                    {
                           newEntryParams.Setup((i + 1).ToString(), Jingjichang.user_id[i].ToString(), Jingjichang.chapter_count[i].ToString() + "  " + Localization.Localize("Off"),
                           Jingjichang.level_score[i].ToString(), string.Empty, Jingjichang.icon_id[i], "UI_PlayerInfo_Frame", Jingjichang.user_id[i]); 
                    }

                }
		      
		    }
	      // we need to tell our ScrollingPanelContents script about our panel
	      ScrollingPanelContents contentsManager = addAchievement.GetComponentInChildren<ScrollingPanelContents>();
	      if (contentsManager)
	      {
	         // Hands the entry a reference to the panel it was added to.
	         contentsManager.scrollingPanel = panel.gameObject.GetComponent<ScrollingPanel>();
	      }
	   }
	   panel.ArrangeChildren();
	   panel.SelectChild(firstButton,true);
	}

    /// <summary>
    /// 帮助排行榜
    /// </summary>
    public void resetPage()
    {
        // Destroy is deferred until the end of the frame, so the child count stays fixed while
        // this loop walks every child of the scene object named Panel.
        for (int j = 0; j < GameObject.Find("Panel").transform.GetChildCount(); j++)
        {
            Destroy(GameObject.Find("Panel").transform.GetChild(j).gameObject);
        }
    }
    public static AchievementScreenManagersc intance = null;
    void Start()
    {
        intance = this;
        int AchievedCount = 0;
        gameCenterButton.SetActive(false);
        
        if (Unibiller.BillingPlatform == Unibill.Impl.BillingPlatform.AmazonAppstore)
        {
            amazonAppStoreButton.SetActive(true);
            googlePlayButton.SetActive(false);
        }
        else 
        {
            amazonAppStoreButton.SetActive(false);
            googlePlayButton.SetActive(true);
        }
    }
    void Update()
    {
        //发送消息重新生成条目
        if (Register.intance.isloadpaihangban == true)
        {
            pageFor(0, Register.intance.paihangbangcount);
            Register.intance.isloadpaihangban = false;
        }
        // Reapplies the avatar frame sprite every frame whenever the stored user value is
        // non-empty.
        if (InventoryManager.Instance.GetUser("touxiangframe").Length != 0)
        {
            Touxiangframe.spriteName = InventoryManager.Instance.GetUser("touxiangframe");
        }
    }

    public override void Accept(int value)
    {
        if (value == 1)
        {
            PlatformTools.Instance.ShowAchievements();
        }
        else
        {
            base.Accept(value);
        }
    }
}

/*
 * Radio-style tab buttons for the friends, notice, reward and shop panels. Each tab's Start
 * collects up to ten tabs by fixed object names; OnClick deselects them all, selects itself and,
 * keyed on its own object name, sets a refresh flag and section string on the matching manager
 * singleton. Tabs named Shenqingslist, Gonggao or Renwujiangli start selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIbuttonFriendlist_sc : MonoBehaviour
{
	public UISprite backgroundSprites;
	private UITweener tweener;
	public UILabel buttontext;
	private GameObject[] frl = new GameObject[10];

	public void Select ()
	{
		backgroundSprites.spriteName = "buttonYellow_on";
		// tweener is set only in Start, so Select and Deselect need Start to have run first.
		tweener.Play (true);
	}
	

	public void Deselect ()
	{
		backgroundSprites.spriteName = "buttonYellow_off";
		tweener.Play (false);
	}

	// Use this for initialization
	void Start ()
	{
		tweener = GetComponent<UITweener> ();
		// GameObject.Find sees only active objects, so tabs not active at Start stay null and are
		// skipped in OnClick; the array is not refilled later.
		frl [0] = GameObject.Find ("Addfriends");
		frl [1] = GameObject.Find ("Friendslist");
		frl [2] = GameObject.Find ("Shenqingslist");
		frl [3] = GameObject.Find ("Tilimail");
		frl [4] = GameObject.Find ("Gonggao");	
		frl [5] = GameObject.Find ("Jiangli");
		frl [6] = GameObject.Find ("Renwujiangli");
		frl [7] = GameObject.Find ("Dailyjiangli");
		frl [8] = GameObject.Find ("Zuanshi_buy");
		frl [9] = GameObject.Find ("Coins_buy");
		if (transform.name == "Shenqingslist" || transform.name == "Gonggao" || transform.name == "Renwujiangli") {
			Select ();
			buttontext.color = Color.black;		
		}
	}

	


	public void OnClick ()
	{
		for (int i=0; i<frl.Length; i++) {
			if (frl [i] != null) {
				// Each found tab must carry this component, since GetComponent is used without a
				// null check.
				frl [i].GetComponent <UIbuttonFriendlist_sc> ().Deselect ();
				frl [i].GetComponent <UIbuttonFriendlist_sc> ().buttontext.color = Color.white;	
			}			 
		}
		
		Select ();
		buttontext.color = Color.black;
		switch (transform.gameObject.name) {
		case "Friendslist":
			FriendsScreenManager.intance.startlistfresh=true;
			FriendsScreenManager.intance.buttonlistSect="fl";
			break;
		case "Shenqingslist":
			FriendsScreenManager.intance.startlistfresh=true;
			FriendsScreenManager.intance.buttonlistSect="sql";
			break;
		// Addfriends also starts the recommendation coroutine on this object and hides the
		// no-requests notice before switching sections.
		case "Addfriends":
			Register.intance.where= "Friend_recommand";
			StartCoroutine (Register.intance.DravanixFriend_recommand());
			FriendsScreenManager.intance.hasnoshenqing.SetActive(false);
			FriendsScreenManager.intance.startlistfresh=true;
			FriendsScreenManager.intance.buttonlistSect="ads";
			break;
		case "Tilimail":
			FriendsScreenManager.intance.startlistfresh=true;
			FriendsScreenManager.intance.buttonlistSect="tm";
			break;
		case "Gonggao":
			UIgonggaoManager.intance.refreshstart=true;
			UIgonggaoManager.intance.buttonlistSect="Gonggao";
			break;
		case "Jiangli":
			UIgonggaoManager.intance.refreshstart=true;
			UIgonggaoManager.intance.buttonlistSect="Jiangli";
			break;
		case "Renwujiangli":
			UIRecordManager.intance.refreshstart=true;
			UIRecordManager.intance.buttonlistSect="Renwujiangli";
			break;
		case "Dailyjiangli":
			UIRecordManager.intance.refreshstart=true;
			UIRecordManager.intance.buttonlistSect="Dailyjiangli";
			break;
		case "Zuanshi_buy":
			Register.intance.is_Coins=false;
			Register.intance.refreshstart=true;
			Register.intance.buy_what="Zuanshi";
			Register.intance.shopClick=true;
			break;
		case "Coins_buy":
			Register.intance.is_Coins=true;
			Register.intance.refreshstart=true;
			Register.intance.buy_what="Coins";
			Register.intance.shopClick=true;
			break;
		}		
	}
}

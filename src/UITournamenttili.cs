/*
 * Stamina and revive purchase offer whose text, price and buttons depend on which screen is open
 * when it is enabled. OnEnable calls OnStart, which picks one of three cases by scene lookups:
 * tournament screen, level select or start level, or otherwise an in-game revive. Each case clamps
 * a purchase number to its price table's limit and reads the price from that table. OnDisable
 * restores the game HUD, may reset the level, resumes a pending helper level start and shows a
 * purchase success tip.
 */
using UnityEngine;

public class UITournamenttili : MonoBehaviour
{
		public UILabel Descriptlab;
		public UILabel Buttonaccept;
		public UILabel Buttoncancel;
		public UILabel Deslabend;
		public GameObject Current;
		public GameObject zuanshishop;
		public GameObject coinshop;
		
		public GameObject button1;
		public GameObject button2;
		public GameObject button3;
		
		public GameObject button_cancel1;
		public GameObject button_cancel2;
	
		private UIDialogBox dialogBox;
		public UISprite currentcoin;
	public static UITournamenttili instance;
		int id;
		// Use this for initialization
		void Start ()
		{
		instance = this;
	    
		}

	void OnStart()
	{

		if(GameObject.Find("UI Tournament Screen(Clone)")!=null)
		{
			Debug.Log("            .................2");
			// Next purchase is the stored buy count plus one, clamped to tilihuifucount, so once
			// the limit is reached every further purchase uses the last entry: count 7 with limit
			// 5 reads tourcoinKey[5].
			id=(int)Singleton<InventoryManager>.Instance.GetotherData("strlength_buy_count")+1;
			if(id>GM.intance.tilihuifucount)
				id=GM.intance.tilihuifucount;
			button1.SetActive(true);
			button2.SetActive(false);
			button3.SetActive(false);
			
			button_cancel1.SetActive(true);
			button_cancel2.SetActive(false);
			Deslabend.text = Localization.Localize ("buchongtiaozhancishu");
			Descriptlab.text =string.Format(Localization.Localize ("buchongtili"), GM.intance.tourcoinKey [id].Price);
			currentcoin.spriteName=GM.intance.tourcoinKey[id].Current;
			Debug.Log("dijicigoumaitili"+id);
		}else if(GameObject.Find("Level Select Root")!=null||GameObject.Find("UI Start Level(Clone)")!=null){
			Debug.Log("            .................1");
			button1.SetActive(false);
			button2.SetActive(true);
			button3.SetActive(false);		
			button_cancel1.SetActive(true);
			button_cancel2.SetActive(false);
			// Same clamp, but the count comes from Register and the prices from the PvE stamina
			// table.
			id=Register.intance.com_tili_buycount+1;
			Debug.Log("dijicigoumaitili"+id);
			if(id>GM.intance.tilihuifucount_pve)
				id=GM.intance.tilihuifucount_pve;
			Deslabend.text = Localization.Localize ("buchongtili1");
			Descriptlab.text =string.Format(Localization.Localize ("buchongtili")+"  ", GM.intance.tilihuifuKey_pve [id].Price);
			currentcoin.spriteName=GM.intance.tilihuifuKey_pve[id].Current;
			
		}else{
			Debug.Log("            .................3");
			// The revive number comes from LevelEnd.dijicifuhuo, clamped to guanqiacount_pve; this
			// case hides the in-game HUD and uses the second cancel button.
			id=LevelEnd.dijicifuhuo;
			if(id>GM.intance.guanqiacount_pve)
				id=GM.intance.guanqiacount_pve;	
			button1.SetActive(false);
			button2.SetActive(false);
			button3.SetActive(true);
			
			button_cancel1.SetActive(false);
			button_cancel2.SetActive(true);
			GameObject.Find ("Game Root").transform.FindChild ("UI Base Game(Clone)").gameObject.SetActive(false);
				Deslabend.text = Localization.Localize ("buchongfuhuocishu");
				Descriptlab.text =string.Format(Localization.Localize ("buchongtili"), GM.intance.guanqiaKey_pve [id].Price);
		}
	}


		void OnEnable ()
		{
		OnStart ();
		if (Application.loadedLevelName != "Tournament"
		    && GameObject.Find("Level Select Root")==null && GameObject.Find("UI Start Level(Clone)")==null) {
			GameObject.Find ("Game Root").transform.FindChild ("UI Base Game(Clone)").gameObject.SetActive(false);
				}




		}


		void OnDisable ()
		{
				// Only the continue-screen clone restores the HUD; when resetnowT is set, the
				// level resets unless a pause screen is open, then the flag is cleared and the
				// revive count label updated either way.
				if (transform.name== "UI Tournament Continue Screen tili 1(Clone)") {
			GameObject.Find ("Game Root").transform.FindChild ("UI Base Game(Clone)").gameObject.SetActive(true);
				if (test.intance.resetnowT) {
						if(GameObject.Find("UI Pause Screen(Clone)")==null)
						Singleton<GameProgression>.Instance.ResetLevel (false);
						test.intance.resetnowT = false;
						BarStation.instance.FHtipsobj.transform.FindChild ("Label").gameObject.GetComponent <UILabel>().text="X"+TimeManager.intance.Fuhuocishu.ToString();
				}
				}
				
			// The helper chosen on the level start screen (AcceptButton_HF): the level starts
			// with that helper once the offer closes.
			if (Register.intance.where == "haoyouxiezhu") {
				Register.intance.where = string.Empty;
				Register.intance.isassist = FriendsHelp2vManager.m_IsFriendSelected;
				LevelSelectScreen.instance.GogoLevelnow (0);
			}
			// The tip shows once and the flag is cleared, so a later close shows nothing.
			if (test.intance.buysuccessful) {
						test.intance.TipsScreenshow("恭喜您，购买成功！","提示");
						test.intance.buysuccessful=false;
				}
		   
		
		}

		public void showShop (int current)
		{
				// 1 spawns the coin shop, any other value the zuanshishop prefab; the spawned
				// dialog is kept in dialogBox.
				if(current==1){
						GameObject popupDialogBox = Singleton<UIManager>.Instance.SpawnPrefab (coinshop);
						dialogBox = popupDialogBox.GetComponent <UIDialogBox> ();
						Singleton<WindowManager>.Instance.ShowDialog (dialogBox);
				}else{
						GameObject popupDialogBox = Singleton<UIManager>.Instance.SpawnPrefab (zuanshishop);
						dialogBox = popupDialogBox.GetComponent <UIDialogBox> ();
						Singleton<WindowManager>.Instance.ShowDialog (dialogBox);
				}
	
		}
		// Update is called once per frame
		void Update ()
		{
	
		}
}

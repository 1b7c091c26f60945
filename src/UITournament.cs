/*
 * Drives the tournament header: stamina lamps, avatar, frame, name and stamina labels, and whether
 * the refresh and play buttons show. Lamps are refreshed only in OnEnable, while labels are
 * re-read from test.intance and TimeManager.intance every frame.
 */
using UnityEngine;

public class UITournament : MonoBehaviour
{
		public UISprite[] icon_light = new UISprite[3];

		public UILabel Tilizhi;
		public UILabel Tilizhishu;
		public UILabel usernametext;
		public GameObject Fresh;
		public GameObject playbutton;
		public UISprite Touxiang;
		public UISprite Touxiangframe;

		public static UITournament instance;
		// Use this for initialization
		void Start ()
		{
				instance = this;
	   
		}

		void OnEnable ()
		{
				ShowTiliLight ();
		}

		public void ShowTiliLight ()
		{
				int staminaLeft = TimeManager.tilizhi;
				// Lights one lamp per remaining stamina point, capped at three: tilizhi 2 gives
				// lit, lit, unlit; zero or less leaves all three unlit.
				for (int i = 0; i < 3; i++) {
						if (staminaLeft > 0) {
								icon_light [i].spriteName = "ui_anniu02";
								staminaLeft -= 1;
						} else {
								icon_light [i].spriteName = "ui_anniu01";	  
						}
				}

		}

		// Update is called once per frame
		void Update ()
		{
				Touxiang.spriteName = test.intance.touxiangSpriteName [test.intance.touxiangInfo];
				usernametext.text = test.intance.username;
				if (Singleton<InventoryManager>.Instance.GetUser ("touxiangframe").Length != 0) {
						Touxiangframe.spriteName = Singleton<InventoryManager>.Instance.GetUser ("touxiangframe");
				}


				Tilizhi.text = TimeManager.intance.tilizhiStr;
				Tilizhishu.text = TimeManager.intance.tilizhishuStr;

			// Fresh hides only when the label exactly equals this padded text, so the spacing from
			// TimeManager must match.
			if (Tilizhi.text == "    max") 
				Fresh.SetActive (false);	
			else
					Fresh.SetActive (true);
		


				if (GameObject.Find ("UI Confirmation_sc_test(Clone)") != null) {
						playbutton.SetActive (false);
				} else {
						playbutton.SetActive (true);

				}
		}
}

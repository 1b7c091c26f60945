/*
 * Fills a seven-day sign-in panel: each day gets its coin price from GM.dailysignKey and a sprite
 * based on the streak kept in Register. Xianshi shows the reward popup for one second.
 */
using UnityEngine;
using System.Collections;

public class UIrewarddailymanager : UIDialogBox
{
	public static UIrewarddailymanager intance;
	public UILabel rewardtext;
	public UISprite coins;
	public GameObject rewardxianshi;
	public GameObject[] rewardDay=new GameObject[7];
	public UISprite[] rewarddaySp=new UISprite[7];

	void Start ()
	{
		intance=this;
		chushihuaFun();
	}

	void chushihuaFun()
	{
		for(int i=0;i<7;i++)
		{
			UILabel coin=rewardDay[i].transform.FindChild("coinnumber").gameObject.GetComponent<UILabel>();
			// Days are 1-based in the table, so slot i reads key i+1.
			GM.Tourtcurrent temp=GM.intance.dailysignKey[i+1];
			coin.text=temp.Price.ToString();
			
			// With a streak of 3, days 1–2 are sliced, day 3 is green and days 4–7 are brown.
			if(i+1==Register.intance.lianxuqiandao)
			{
				Debug.Log("GreenGreenGreenGreen");
				rewarddaySp[i].spriteName="buttonGreen";
			}
			else if(i+1<Register.intance.lianxuqiandao)
			{
				Debug.Log("SlicedSlicedSliced");
				rewarddaySp[i].spriteName="buttonSliced";
			}
			else
			{
				Debug.Log("BrownBrownBrownBrown");
				rewarddaySp[i].spriteName="buttonBrown";
			}
		}
	}
	
	public void Xianshi()
	{
		StartCoroutine(xianshiFunction());
	}
	
	private IEnumerator xianshiFunction()
	{
		rewardxianshi.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		rewardxianshi.SetActive(false);
	}

	void Update () 
	{
	}
}

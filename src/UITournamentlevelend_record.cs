/*
 * Start shows TournamentManager.indexadd and counts recordcount up from 0 to indexadd × 50, so 3
 * counts up to 150.
 */
using UnityEngine;
using System.Collections;

public class UITournamentlevelend_record : MonoBehaviour
{
	public UILabel guanxiacount;	
	public UILabel recordcount;
	public static UITournamentlevelend_record intance;
	public GameObject[] aniobj = new GameObject[10] ;
	// Use this for initialization
	void Start ()
	{
		intance = this;
		guanxiacount.text=TournamentManager.indexadd.ToString ();
		recordcount.text="0";
		StartCoroutine (test.intance.addcountforAni (0, TournamentManager.indexadd*50, recordcount,0));
	}

	public IEnumerator  Anitexture()
	{
		aniobj [0].SetActive (true);
		for(int i=1;i<10;i++)
		{
			// The first object appears at once and the rest at 0.1 s steps, so all ten show after
			// 0.9 s.
			yield return new WaitForSeconds(0.1f);
			aniobj [i].SetActive (true);
		}
	}
	
}

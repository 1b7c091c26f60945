/*
 * Shows the jifen, gold and zuanshi of one Reward_PVP row, chosen by the number after "hguizetext"
 * in this object's name: hguizetext3 reads reward_tourRank[3].
 */
using UnityEngine;

public class GuizeRewadShow : MonoBehaviour {
	public UILabel jifen;
	public UILabel jinbi;
	public UILabel zuanshi;
	// Use this for initialization
	void Start () {
		//hguizetext
		string tournamentGObjName = "hguizetext";				
		int tournamentMapname = int.Parse(transform.name.Substring(tournamentGObjName.Length));
		jifen.text = GM.intance.reward_tourRank[tournamentMapname].jifen.ToString ();
		jinbi.text = GM.intance.reward_tourRank[tournamentMapname].gold.ToString ();
		zuanshi.text = GM.intance.reward_tourRank[tournamentMapname].zuanshi.ToString ();
	}
}

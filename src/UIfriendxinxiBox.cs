/*
 * Copies the typed name into test.username and saves it to PlayerPrefs under "username", adding
 * three characters when the length is odd.
 */
using UnityEngine;

public class UIfriendxinxiBox : UIDialogBox
{
	public static UIfriendxinxiBox intance;
	public UILabel username;
	public UIInput usernameInput;
	public GameObject title;
	private System.Action<int> acceptDelegate;
	void Start () 
	{
		intance=this;
	}
	
	void changenameBox()
	{
		test.intance.username=username.text;
		// Three added characters turn an odd length even, so "abc" is saved as "abcsbl", six
		// characters long.
		if(username.text.Length%2!=0)
		{
			test.intance.username+="sbl";
		}
		PlayerPrefs.SetString("username",test.intance.username);
	}
	public void ChangeNamefun()
	{
		changenameBox();
		Debug.Log("xiugaimingcheng"+test.intance.GetUserName());
	}

	void Update () 
	{
	}
}

/*
 * Swaps between two start buttons: xiezhuFun waits 0.4 seconds, shows startlevelButton for 0.1
 * seconds, then shows startlevelButton1 instead.
 */
using UnityEngine;
using System.Collections;

public class LevelstartManager : MonoBehaviour {

	public GameObject  startlevelButton;
	public GameObject  startlevelButton1;
	public GameObject xiezhuButton;
	public static LevelstartManager intance;
	void Start(){
		intance = this;
	}
	public void xiezhuFun() {
		StartCoroutine(xiezhuIE());	
	}
	/// <summary>
	/// Does the same swap without the first delay, and the caller must start it with
	/// StartCoroutine. The null checks cover buttons destroyed during the wait.
	/// </summary>
	public IEnumerator xiezhuIE1() {
		startlevelButton.SetActive(true);
		startlevelButton1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		if (startlevelButton != null) {
			startlevelButton.SetActive(false);
		}
		if(startlevelButton1!=null){
			startlevelButton1.SetActive(true);
		}
	}
	IEnumerator xiezhuIE() {
		yield return new WaitForSeconds(0.4f);
		startlevelButton.SetActive(true);
		startlevelButton1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		startlevelButton.SetActive(false);
		startlevelButton1.SetActive(true);
	}
	void Update () {
	
	}
}

/*
 * Each frame, sets this mask's sprite and collider from whether the confirmation dialog exists.
 * With the dialog open it shows at box center x 857 only while test.intance.planehideT is set;
 * otherwise it hides. Without the dialog it sits at x -6, shown and clickable.
 */
using UnityEngine;

public class UIbgMask : MonoBehaviour
{
	void Start ()
	{
	}
	

	
	// Update is called once per frame
	void Update ()
	{
		if (GameObject.Find ("UI Confirmation_sc_test(Clone)") != null) {
			GetComponent <Collider>().enabled=false;
			if(test.intance.planehideT){
				GetComponent <BoxCollider>().center=new Vector3 (857,0,GetComponent <BoxCollider>().center.z);
				GetComponent <UISprite>().enabled=true;
				GetComponent <Collider>().enabled=true;
			}else{
				GetComponent <Collider>().enabled=false;
				GetComponent <UISprite>().enabled=false;
			}
		} else {
			GetComponent <BoxCollider>().center=new Vector3 (-6,0,GetComponent <BoxCollider>().center.z);
			GetComponent <UISprite>().enabled=true;
			GetComponent <Collider>().enabled=true;
		}
	}
}

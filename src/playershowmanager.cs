using UnityEngine;

public class playershowmanager : MonoBehaviour {

	public GameObject camerashow;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The camera is active only while an object with this exact clone name exists. The search
		// runs every frame.
		if(GameObject.Find("UI Confirmation_sc_test(Clone)")!=null)
		{
			camerashow.SetActive(true);
		}
		else 
		{
			camerashow.SetActive(false);
		}

	}

}

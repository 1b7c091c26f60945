/*
 * Makes one world unit equal one screen pixel and centers the camera so that the origin sits at
 * the screen's lower-left corner.
 */
using UnityEngine;

public class GuiCamera : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Camera guiCam = GetComponent<Camera>();
		guiCam.orthographicSize = Screen.height / 2f;
		guiCam.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, transform.position.z);
	}
}

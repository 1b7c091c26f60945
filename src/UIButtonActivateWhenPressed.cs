/*
 * Keeps the target object in the opposite of `state` until pressed, switches it to `state` while
 * the press is held, and reverts it on release.
 */
using UnityEngine;

public class UIButtonActivateWhenPressed : MonoBehaviour
{
	public GameObject target;
	public bool state = true;
	
	void Start ()
	{
	    if ((target != null))
		{
			NGUITools.SetActive(target, !state);
		}
	}
	
	void OnPress (bool isPressed)
	{
		if ((target != null)) 
		{
			NGUITools.SetActive(target, isPressed ? state : !state);
		}
	}
}

/*
 * Sets the end y of the child TweenPosition to highYPos for an Upper hazard or to lowYPos for a
 * Lower one, leaving its x and z as they are.
 */
using UnityEngine;

public class GuillotineHazard : MonoBehaviour 
{
	public enum Height {Upper, Lower};
	
	public Height height;
	public float highYPos;
	public float lowYPos;
	
	TweenPosition tween;
	
	// Use this for initialization
	void Start () 
	{
		tween = GetComponentInChildren<TweenPosition>();
		
		if(height == Height.Upper)
		{
			tween.to.y = highYPos;
		}
		else
		{
			tween.to.y = lowYPos;
		}
	}
}

/*
 * Passes every collider entering this trigger to trackManager.HitTrigger with trackID.
 */
using UnityEngine;

public class TrackTrigger : MonoBehaviour 
{
	public int trackID;
	public TrackManager trackManager;

	private void Start () 
	{
	}
	
	private void Update () 
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		trackManager.HitTrigger(trackID);
	}
}

/*
 * Once trigger 1 has been hit, each trigger id shifts the track before it by trackOffset.
 */
using UnityEngine;

public class TrackManager : MonoBehaviour 
{
	private bool startTrack;

	public GameObject[] tracks;
	public Vector3 trackOffset;

	private bool completed;
	
	public void HitTrigger(int id)
	{
		if(id == 1 && !startTrack)
		{
			startTrack = true;
		}	

		if(startTrack)
		{
			// E.g. id 3 moves tracks[2]; id 0 wraps to the last track.
			int trackToMove = id - 1;
			if(trackToMove < 0)
			{
				trackToMove = tracks.Length - 1;
			}

			tracks[trackToMove].transform.position += trackOffset;
		}
	}
}

/*
 * Fires one projectile from spawnPoint, or from this transform when none is set, on each
 * ToggleOnOff call, and plays the launch animation and sound. Update then hides objectToHide and
 * target once their delays pass. A checkpoint save records only whether it has fired; restoring to
 * an unfired state shows both objects again and rewinds the animation.
 */
using UnityEngine;

public class ProjectileShooter : CheckpointBehavior {
	public GameObject projectile;
	public Transform spawnPoint;
	public new Animation animation;
	public GameObject objectToHide;
	public GameObject target;
	public float timeBeforeHidingObject;
	public float timeBeforeHidingTarget;
	public AudioSet launchSFX;
	private bool triggered = false;
	private bool checkpointEnabled;
	private float timer;
	private float targetHideTimer;
	
	
	private void Update()
	{
		if(triggered)
		{
			// Both timers are absolute Time.time deadlines set in ToggleOnOff, and once fired the
			// checks repeat every frame, so SetActive(false) is applied again each frame.
			if(timer < Time.time)
			{
				if(objectToHide)
				{
					objectToHide.SetActive(false);
				}
			}
			
			if(targetHideTimer < Time.time)
			{
				if(target)
				{
					target.SetActive(false);
				}
			}
		}
	}
	
	public void ToggleOnOff()
	{
		Transform spawn;
		
		if(spawnPoint == null)
		{
			spawn = transform;
		}
		else
		{
			spawn = spawnPoint;
		}
		
		if(animation)
		{
			animation.Play();
		}
		
		Instantiate(projectile, spawn.position, Quaternion.identity);	
		
		triggered = true;
		
		if(objectToHide)
		{
			timer = Time.time + timeBeforeHidingObject;
		}
		
		if(target)
		{
			targetHideTimer = Time.time + timeBeforeHidingTarget;
		}

		launchSFX.Play();
	}
	
	public override void SaveState()
	{	
		checkpointEnabled = triggered;
	}
	
	public override void RestoreState()
	{	
		triggered = checkpointEnabled;
		
		if(objectToHide && !triggered)
		{
			objectToHide.SetActive(true);
		}

		if(animation && !triggered)
		{
			animation.Rewind();
		}
			
		if(target && !triggered)
		{
			target.SetActive(true);
		}	
	}
}

/*
 * Acts once, on the first collision or trigger entry. It restarts and plays every tween, or
 * disables them all when toggleOff is set, then plays soundFX if it has clips. SaveState and
 * RestoreState keep the completed flag across checkpoints.
 */
using UnityEngine;

public class TriggerTweenOnCollision : CheckpointBehavior
{
	public UITweener[] tween;
	
	private bool completed = false;
	private bool checkpointCompleted;
	public AudioSet soundFX;

	public bool toggleOff;

	private void OnCollisionEnter()
	{
		if(!completed)
		{
			if( !toggleOff )
			{
				for(int i = 0; i < tween.Length; i++)
				{
					tween[i].enabled = true;
					tween[i].ResetToBeginning();
					tween[i].Play(true);
				}
			}
			else
			{
				for(int i = 0; i < tween.Length; i++)
				{
					tween[i].enabled = false;
				}
			}

			completed = true;
			
			// A set with no clips is skipped rather than played.
			if(soundFX.m_clips.Length > 0)
			{
				soundFX.Play();
			}
		}
	}
	
	private void OnTriggerEnter()
	{
		if(!completed)
		{
			if( !toggleOff )
			{
				for(int i = 0; i < tween.Length; i++)
				{
					tween[i].enabled = true;
					tween[i].ResetToBeginning();
					tween[i].Play(true);
				}
			}
			else
			{
				for(int i = 0; i < tween.Length; i++)
				{
					tween[i].enabled = false;
				}
			}

			completed = true;
			
			if(soundFX.m_clips.Length > 0)
			{
				soundFX.Play();
			}
		}
	}

	public override void SaveState()
	{
		checkpointCompleted = completed;
	}
	
	public override void RestoreState()
	{
		completed = checkpointCompleted;
		bool toggleState = true;

		// Restored tweens are disabled only when toggleOff and completed are both false or both
		// true, and enabled otherwise. Enabling here does not reset or replay them.
		if( !toggleOff && !completed )
		{
			toggleState = false;
		}
		else if( !toggleOff && completed )
		{
			toggleState = true;
		}
		else if( toggleOff && completed )
		{
			toggleState = false;
		}
		else
		{
			toggleState = true;
		}

		for(int i = 0; i < tween.Length; i++)
		{
			tween[i].enabled = toggleState;
		}
	}
}

/*
 * Enables or disables a set of Spin components together. After a toggle it can flip back once,
 * toggleBackAfterSeconds later. The state saved at a checkpoint is reapplied on restore.
 */
using UnityEngine;

public class ToggleSpin : CheckpointBehavior
{

	public Spin[] spinners;
	public bool on;
	
	bool checkpointOn;
	
	public float toggleBackAfterSeconds;
	
	float timer;
	bool toggled;
	
	// Use this for initialization
	void Start () {
	
		// We assume that initially everything should be on or off, deal with rest from there.
		SetSpinning();

	}
	
	void Update() {
		// toggled is cleared before SetSpinning runs, so the flip-back itself does not start a new
		// timer. For example, with toggleBackAfterSeconds 3, the spinners revert 3 s after
		// ToggleOnOff.
		if (toggled && (timer < Time.time) && (toggleBackAfterSeconds > 0.0f)) { 

			toggled = false;
			on = !on;
			SetSpinning();
		
		}
	}
	
	void ToggleOnOff() {
		toggled = true;
	    on = !on;
		SetSpinning();
	}
	
	void SetOnOff(bool onOff) {
		toggled = true;
		on = onOff;
		SetSpinning();
	}

	void SetSpinning() {
	
		for (int i = 0; i < spinners.Length; i++) {
			spinners[i].enabled = on;
		}
		
		if (toggled && (toggleBackAfterSeconds > 0.0f)) {
			timer = Time.time + toggleBackAfterSeconds;
		}
		
	}

	
	public override void SaveState() {
		checkpointOn = on;
	}
	
	public override void RestoreState() {
		on = checkpointOn;
		
		SetSpinning();
		// Cleared after SetSpinning, which cancels any pending flip-back from before the restore.
		toggled = false;
	}
}

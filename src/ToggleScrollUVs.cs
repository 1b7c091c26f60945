using UnityEngine;

/// <summary>
/// Turns a set of UV scrollers on or off together and restores that state at checkpoints.
/// </summary>
public class ToggleScrollUVs : CheckpointBehavior
{

	public ScrollingUVs[] scrolling;
	public bool on;
	
	bool checkpointOn;
	
	// Use this for initialization
	void Start () {
	
		// We assume that initially everything should be on or off

		SetScrolling();
	}
	
	void ToggleOnOff() {
	    on = !on;
		SetScrolling();
	}
	
	void SetOnOff(bool onOff) {
		on = onOff;
		SetScrolling();
	}
	
	void SetScrolling() {
	
		for (int i = 0; i < scrolling.Length; i++) {
			scrolling[i].enabled = on;
		}
		
	}

	
	public override void SaveState() {
		checkpointOn = on;
	}
	
	/// <summary>
	/// Reapplied to the scrollers, since only the flag was saved.
	/// </summary>
	public override void RestoreState() {
		on = checkpointOn;
		SetScrolling();
	}
}

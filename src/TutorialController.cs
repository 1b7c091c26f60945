/*
 * Shows a one-time tutorial popup for a single player ability when the player enters this
 * checkpoint object, provided the player's current state suits the topic. Start picks the close
 * key for the topic. Activate decides whether to show and starts the Show coroutine. Show slows
 * and then freezes time, zooms the camera forward, unlocks the ability and waits for the close
 * input, then restores time and pulls the camera back. Update then feeds the close key back into
 * InputManager as a press followed by a release. SaveState and RestoreState tie the once-only flag
 * to checkpoints.
 */
using System.Collections;
using UnityEngine;

public class TutorialController : CheckpointBehavior {

	/// <summary>
	/// Each topic picks a close key in Start, a show condition in Activate and an inventory flag in
	/// AllowMoveInput; a new value needs a case in all three switches.
	/// </summary>
	public enum Topic {Jump, Sword, Slide, Shield, DoubleJump, WallJump, Windup};

	public Topic popupTopic;
	public Transform snapPosition;
	/// <summary>
	/// Distance in world units the camera moves along its forward vector during the zoom-in.
	/// </summary>
	public float cameraRollInDistance;
	/// <summary>
	/// Measured in real seconds from the start of the zoom, so it includes the one-second zoom
	/// itself.
	/// </summary>
	public float minimumDisplayTime;
	/// <summary>
	/// When false, the player is left where they are instead of being moved to snapPosition.
	/// </summary>
	public bool snapToFloor = true;
	
	private KnightMotion playerMotion;
	private KnightInventory playerInventory;
	private Constants.ActionKeyMap closeAction;
	private GameObject gameCamera;
	
	/// <summary>
	/// Set when the popup closes so that Update injects the close key as a press on the next frame.
	/// </summary>
	private bool buttonPending;
	/// <summary>
	/// Set by Update after the injected press so that the matching release goes out one frame
	/// later.
	/// </summary>
	private bool releasePending;
	private bool triggered;
	private bool checkpointCompleted;
	/// <summary>
	/// Guards AllowMoveInput, which Show calls on every frame once the minimum display time has
	/// passed.
	/// </summary>
	private bool movementRestored;
	
	void Start () {
		buttonPending = false;
		triggered = false;
		movementRestored = false;
		
		GameObject player = GameObject.FindWithTag("Player");
		playerMotion = player.GetComponent<KnightMotion>();
		playerInventory = player.GetComponent<KnightInventory>();
		gameCamera = Camera.main.gameObject;
		
		// DoubleJump and WallJump also close on Jump. Windup closes on Menu_Back, which Show
		// treats as allowing any key or a touch to close.
		switch (popupTopic) {
			case Topic.Jump:
				closeAction = Constants.ActionKeyMap.Jump;
				break;
			case Topic.Sword:
				closeAction = Constants.ActionKeyMap.Sword;
				break;
			case Topic.Slide:
				closeAction = Constants.ActionKeyMap.Slide;
				break;
			case Topic.Shield:
				closeAction = Constants.ActionKeyMap.ShieldUp;
				break;
			case Topic.DoubleJump:
				closeAction = Constants.ActionKeyMap.Jump;
				break;
			case Topic.WallJump:
				closeAction = Constants.ActionKeyMap.Jump;
				break;
			case Topic.Windup:
				closeAction = Constants.ActionKeyMap.Menu_Back;
				break;
		}
	}
	
	private void Activate() {
		// Once triggered, the object never shows again until RestoreState resets the flag. This
		// holds even when shouldPopup comes out false.
		if (!triggered) {
			triggered = true;
			
			//only show this popup sometimes
			bool shouldPopup = true;
			switch (popupTopic) {
				case Topic.Jump:
					// Stores the first character of this object's name in a HUDTutorial field, so
					// the name must not be empty.
					HUDTutorial.jumpmount = transform.name.Substring(0,1);
					// Example: a Jump popup only appears if the player is on the ground. A
					// DoubleJump popup needs the player airborne and not yet double-jumped. A
					// WallJump popup needs a wall slide. Windup always shows.
					shouldPopup = playerMotion.Grounded;
					break;
				case Topic.Sword:
					HUDTutorial.attackmount = transform.name.Substring(0,1);
					shouldPopup = playerMotion.Attack != KnightMotion.AttackType.Sword;
					break;
				case Topic.Slide:
					HUDTutorial.slidemount = transform.name.Substring(0,1);
					shouldPopup = playerMotion.Style != KnightMotion.MovementStyle.Slide;
					break;
				case Topic.Shield:
					HUDTutorial.shieldmount = transform.name.Substring(0,1);
					shouldPopup = playerMotion.Attack != KnightMotion.AttackType.ShieldUp;
					break;
				case Topic.DoubleJump:
					HUDTutorial.jumpmount = transform.name.Substring(0,1);
					shouldPopup = !playerMotion.Grounded && !playerMotion.DoubleJumped;
					break;
				case Topic.WallJump:
					shouldPopup = playerMotion.Style == KnightMotion.MovementStyle.WallSlide;
					break;
				case Topic.Windup:
					break;
			}
			
			if (shouldPopup) {
				StartCoroutine(Show());
			}
		}
	}
	
	private void AllowMoveInput() {
		if (!movementRestored) {
			movementRestored = true;
			
			switch (popupTopic) {
				case Topic.Jump:
					// Windup unlocks nothing, but the HUD refresh and tutorial button below still
					// run for it.
					playerInventory.JumpAllowed = true;
					break;
				case Topic.Sword:
					playerInventory.AttackAllowed = true;
					break;
				case Topic.Slide:
					playerInventory.SlideAllowed = true;
					break;
				case Topic.Shield:
					playerInventory.ShieldAllowed = true;
					break;
				case Topic.DoubleJump:
					playerInventory.DoubleJumpAllowed = true;
					break;
				case Topic.WallJump:
					playerInventory.WallJumpAllowed = true;
					break;
				case Topic.Windup:
					break;
			}
			
			//restore the appropriate buttons
			HUDManager.Instance.AbilitiesChanged(playerInventory);
			
			//also make the button available to click during gameplay
			HUDManager.Instance.ShowTutorialButton(popupTopic);
		}
	}
	
	void Update () {
		
		// This check runs before the buttonPending check, so the release goes out on the frame
		// after the injected press and never on the same frame.
		if (releasePending) {
			//release on next frame
			if (InputManager.Instance.GetTriggered(Constants.ActionToKey(closeAction)) ) {
				InputManager.Instance.KeyEvent(Constants.ActionToKey(closeAction), InputManager.KeyEventType.Released);
			}
			releasePending = false;
		}
		
		if (buttonPending) {
			//send button input directly
			InputManager.Instance.KeyEvent(Constants.ActionToKey(closeAction), InputManager.KeyEventType.Triggered);
			buttonPending = false;
			releasePending = true;
		}
	}
	
	#region content
	
	private IEnumerator Show() {
		
		Logger.Log("Starting Tutorial...");
		
		GameFlowController gameFlowController = GameFlowController.Instance;
		gameFlowController.TutorialOn = true;
		// Waits one frame after TutorialOn is set, before the camera and HUD change.
		yield return null;
		
		//standard controls + windup allow touching to close
		bool allowTouchToClose = false;
		if (closeAction == Constants.ActionKeyMap.Menu_Back) {
			allowTouchToClose = true;
		}
		
		Logger.Log("Showing tutorial HUD...");
		
		//zoom camera towards snap pos
		Vector3 initialCameraPosition = gameCamera.transform.position;
		Vector3 targetCameraPosition = initialCameraPosition + (gameCamera.transform.forward*cameraRollInDistance);
		FollowCameraScript cameraControl = gameCamera.GetComponent<FollowCameraScript>();
		// The follow script is turned off so it does not fight the manual camera moves. It is
		// turned back on only at the end of the pull-back.
		cameraControl.enabled = false;
		
		HUDManager.Instance.ShowTutorial(popupTopic);
		yield return null;
		
		//setup slowdown and animation
		float startingTimeScale = 0.3f;
		Time.timeScale = startingTimeScale;
		// Real time is used throughout because Time.timeScale is being driven to zero, which would
		// stall scaled time.
		float startTime = Time.realtimeSinceStartup;
		
		//force player to snap position
		if (snapToFloor) {
			playerMotion.SnapToPosition(snapPosition.position);
		}
		
		InputManager input = InputManager.Instance;
		
		Logger.Log("Waiting for zoom in to complete...");
		bool complete = false;
		while (!complete) {
			yield return null;
			
			float time = Time.realtimeSinceStartup;
			float delta = time - startTime;
			// The zoom lasts one real second. Example: 0.5 s after start, amount is 0.5, timeScale
			// is 0.3 − 0.15 = 0.15, and each camera axis is eased halfway with Sinerp.
			float amount = delta / 1f;
			if (amount < 1f) {
				//interpolate timing and position
				Time.timeScale = startingTimeScale - (amount*startingTimeScale);
				Vector3 newPosition = gameCamera.transform.position;
				newPosition.x = Mathfx.Sinerp(initialCameraPosition.x, targetCameraPosition.x, amount);
				newPosition.y = Mathfx.Sinerp(initialCameraPosition.y, targetCameraPosition.y, amount);
				newPosition.z = Mathfx.Sinerp(initialCameraPosition.z, targetCameraPosition.z, amount);
				gameCamera.transform.position = newPosition;
			} else {
				//pause
				Time.timeScale = 0f;
				gameCamera.transform.position = targetCameraPosition;
			}
			
			//wait for relevant button press to exit
			if (delta > minimumDisplayTime) {
			
				Logger.Log("Allowing move input...");
				
				AllowMoveInput();
				
				// Closes on the topic's key. For Windup (Menu_Back) it also closes on any key or a
				// touch click.
				complete = input.GetPressed(Constants.ActionToKey(closeAction)) || (allowTouchToClose && (input.AnyKeyPressed() || TouchInput.Instance.ClickTriggered()));
			
			}
		}
		
		Logger.Log("Hiding HUD Tutorial...");
		
		//return everything back to normal!
		HUDManager.Instance.HideTutorial();
		
		// Time resumes before the pull-back, so the game runs while the camera eases back.
		Time.timeScale = 1f;
		
		//standard: button press will be followed by release on next frame
		buttonPending = !allowTouchToClose;
		
		gameFlowController.TutorialOn = false;
		
		Logger.Log("Pulling back...");
		
		//pull back camera
		Vector3 pullBackStartPosition = gameCamera.transform.position;
		float cameraAnimStartTime = Time.realtimeSinceStartup;
		float duration = 0.15f;
		// Example: closed 0.4 s after start, so the duration is 0.15 × 0.4 = 0.06 s. After one
		// second the full 0.15 s is used. A zero duration skips the loop.
		if (cameraAnimStartTime - startTime < 1f) {
			//speed things up if player pressed quickly
			duration = Mathf.Max(0f, duration * ((cameraAnimStartTime - startTime)/1f));
		}
		while (Time.realtimeSinceStartup - cameraAnimStartTime < duration) {
			yield return null;
			float elapsed = Time.realtimeSinceStartup - cameraAnimStartTime;
			float amount = elapsed / duration;
			
			Vector3 newPosition = gameCamera.transform.position;
			newPosition.x = Mathfx.Coserp(pullBackStartPosition.x, initialCameraPosition.x, amount);
			newPosition.y = Mathfx.Coserp(pullBackStartPosition.y, initialCameraPosition.y, amount);
			newPosition.z = Mathfx.Coserp(pullBackStartPosition.z, initialCameraPosition.z, amount);
			gameCamera.transform.position = newPosition;
		}
		//snap into place just to be sure
		gameCamera.transform.position = initialCameraPosition;
		cameraControl.enabled = true;
		
		Logger.Log("Tutorial done.");
	}
	
	#endregion
	
	#region checkpoint
	
	public override void SaveState() {
		// Records whether the popup has fired, so that a checkpoint reload keeps it from firing
		// again.
		checkpointCompleted = triggered;
	}
	
	public override void RestoreState() {
		triggered = checkpointCompleted;
		
		// A tutorial that already fired gets its collider disabled. One that had not fired is
		// re-armed.
		collider.enabled = !triggered;
		
		// Allows a replayed tutorial to unlock the ability and refresh the HUD again.
		movementRestored = false;
	}
	#endregion
}

using UnityEngine;

// Converts a swipe gesture into a key event.
// Depends on TouchInput.
public class SwipeInput : MonoBehaviour {
	
	public float minimumLengthInches;
	public float maximumDuration;
	public float maximumAngleError;
	public bool repeatKey;
	public float repeatKeyDelay;
	
	/// <summary>
	/// Squared pixel lengths, so checks can use sqrMagnitude without a square root.
	/// </summary>
	float minimumLength2;
	float angleTestLength2;
	
	enum Direction {
		Invalid,
		Left,
		Right,
		Up,
		Down
	}
	
	TouchInput.TouchRecord currentTouch = null;
	InputManager.KeyType currentKey;
	bool keyDown = false;
	
	float lastRepeatTime;
	
	// Use this for initialization
	void Start () {
		
		// calculate minimum length in pixels
		
		float dpi = Screen.dpi > 0.0f ? Screen.dpi : 72.0f;
		float minimumLength = dpi * minimumLengthInches;
		
		minimumLength2 = minimumLength * minimumLength;
		// A tenth of the minimum length: the direction is judged once the finger has moved this
		// far.
		angleTestLength2 = minimumLength * 0.1f * minimumLength * 0.1f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// release key if needed
		if (keyDown) {
			Singleton<InputManager>.Instance.KeyEvent(currentKey, InputManager.KeyEventType.ReleaseTriggered);
			keyDown = false;
		}
		
		// see if this is still going on
		if (currentTouch == null) {

			// no touch in play, see if we can find a touch
			int touchCount = Singleton<TouchInput>.Instance.TouchCount();
			for (int i = 0; i < touchCount; i++) {
				TouchInput.TouchRecord touch = Singleton<TouchInput>.Instance.GetTouch(i);

				// if this touch is not in the ui region, and was just pressed,
				// it is the touch we will use for detecting swipes
				if ((touch != null) && (!touch.startedInUIRegion) && TouchInput.TouchTriggered(touch)) {
					currentTouch = touch;
					lastRepeatTime = -1.0f;
					break;
				}
			}
		} else {

			float fingerDownDuration = Time.realtimeSinceStartup - currentTouch.startTime;
			
			// add additional locks for repeat swipes
			bool validTime = fingerDownDuration < maximumDuration;
			// Once a repeat has fired, the delay since the last repeat replaces the total-duration
			// limit.
			if (repeatKey && (lastRepeatTime > 0.0f)) {
				float dt = Time.realtimeSinceStartup - lastRepeatTime;
				validTime = dt > repeatKeyDelay;
			} 
			
			// see if the finger is still down
			// and the timeout is valid
			if (TouchInput.TouchPressed(currentTouch) && validTime) {
			
				// see how far the finger has moved
				Vector2 motionDelta = currentTouch.position - currentTouch.startPosition;
				
				// see if the swipe has gone long enough
				if (motionDelta.sqrMagnitude > angleTestLength2) {
					
					// make sure the swipe is somewhat valid
					Direction direction = CalculateDirection(motionDelta);
					if (direction != Direction.Invalid) {
					
						// see if it is long enough to broadcast
						if (motionDelta.sqrMagnitude >= minimumLength2) {

							// Repeat mode keeps the touch and measures from the same start
							// position, so the key repeats as long as the finger stays far enough
							// out.
							if (repeatKey) {
								// repeat keys only get to wait a few more frames before triggering again
								lastRepeatTime = Time.realtimeSinceStartup;
							} else {
								// look, only one shot for you!
								currentTouch = null;
							}

							// send the key event
							currentKey = DirectionToKey(direction);
							Singleton<InputManager>.Instance.KeyEvent(currentKey, InputManager.KeyEventType.Triggered);
							keyDown = true;
						}
					} else {
						// the swipe went off in no usable direction, give up on it
						currentTouch = null;
					}
					
				}
				
			} else if (!TouchInput.TouchPressed(currentTouch)) {
				
				// give up on the finger, since it's not down
				currentTouch = null;
				
			}
		}
	}
	
	InputManager.KeyType DirectionToKey(Direction dir) {
		// Invalid never reaches here, because callers filter it out first.
		InputManager.KeyType key = InputManager.KeyType.Left;
		switch (dir) {
			case Direction.Left:
				key = InputManager.KeyType.Left;
				break;
			case Direction.Right:
				key = InputManager.KeyType.Right;
				break;
			case Direction.Up:
				key = InputManager.KeyType.Up;
				break;
			case Direction.Down:
				key = InputManager.KeyType.Down;
				break;
		}
		return key;
	}

	Direction CalculateDirection(Vector2 motionDelta) {
	
		// compare the angle from the motion to the directions
		Vector2 left = new Vector2(-1.0f, 0.0f);
		Vector2 right = new Vector2(1.0f, 0.0f);
		Vector2 down = new Vector2(0.0f, -1.0f);
		Vector2 up = new Vector2(0.0f, 1.0f);
		
		float angleLeft = Vector2.Angle(left, motionDelta);
		float angleRight = Vector2.Angle(right, motionDelta);
		float angleUp= Vector2.Angle(up, motionDelta);
		float angleDown = Vector2.Angle(down, motionDelta);
		
		// check which angles pass
		Direction direction = Direction.Invalid;
		// Checked in order, so if maximumAngleError is over 45 degrees, a diagonal goes to the
		// first match.
		if (Mathf.Abs(angleLeft) <= maximumAngleError) {
			direction = Direction.Left;
		} else if (Mathf.Abs(angleRight) <= maximumAngleError) {
			direction = Direction.Right;
		} else if (Mathf.Abs(angleUp) <= maximumAngleError) {
			direction = Direction.Up;
		} else if (Mathf.Abs(angleDown) <= maximumAngleError) {
			direction = Direction.Down;
		}
		
		return direction;
	}
}

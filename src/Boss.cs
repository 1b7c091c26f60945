/*
 * Moves a boss from Idle to AngryPound, then to Swipe, BigSmash or straight back to Idle. Update
 * adds frame time to stateTime and dispatches on the state. Idle waits a random time, the pound
 * runs as a coroutine of alternating hand smashes that then picks the next state, and Swipe and
 * BigSmash last their clip length. Animation events reach EventReceived, which shakes the camera,
 * and the big smash also disables what lies under the hand.
 */
using UnityEngine;
using System.Collections;

public class Boss : MonoBehaviour
{
	private enum State {
		Idle,
		AngryPound,
		Swipe,
		BigSmash,
	};

	public Animation headAnimator;
	public Animation leftHandAnimator;
	public Animation rightHandAnimator;

	public AnimationClip leftHandSmash;
	public AnimationClip rightHandSmash;
	public AnimationClip leftHandSwipe;
	public AnimationClip rightHandBigSmash;

	public float maxIdleTime;
	public float minIdleTime;

	public CameraShaker attackCameraShake;


	private State state;
	private float stateTime;
	private float timer;

	private bool pounding;
	
	/// <summary>
	/// Only the three listed string parameters trigger anything, and any other event is ignored.
	/// </summary>
	public void EventReceived(AnimationEvent animEvent)
	{
		if (animEvent.stringParameter.Equals("leftImpact"))
		{
			LeftImpact();
		}
		else if (animEvent.stringParameter.Equals("rightImpact"))
		{
			RightImpact();
		}
		else if (animEvent.stringParameter.Equals("rightBigImpact"))
		{
			RightBigImpact();
		}
	}
	
	void Start ()
	{
		state = State.Idle;
		timer = Random.Range(minIdleTime, maxIdleTime);
	}
	
	void Update () 
	{
		stateTime += Time.deltaTime;

		switch (state)
		{
		case State.Idle:
			UpdateIdle();
			break;
		case State.AngryPound:
			UpdateAngryPound();
			break;
		case State.Swipe:
			UpdateSwipe();
			break;
		case State.BigSmash:
			UpdateBigSmash();
			break;
		}
	}

	private void UpdateIdle()
	{
		if (stateTime > timer)
		{
			GoToAngryPound();
		}
	}

	/// <summary>
	/// Transitions out of AngryPound are made by RunAngryPound, not here.
	/// </summary>
	private void UpdateAngryPound()
	{

	}

	/// <summary>
	/// Each round plays a left smash, waits 0.4 s, plays a right smash and waits 0.4 s, so the two
	/// rounds GoToAngryPound requests take 1.6 s. The pounding flag catches overlapping runs.
	/// </summary>
	IEnumerator RunAngryPound(int poundCount)
	{
		Logger.Assert(!pounding, "Tried to pound while already pounding!");

		pounding = true;

		const float delayBetweenPounds = 0.4f;

		int i = 0;
		while (i < poundCount)
		{
			leftHandAnimator.Stop();
			leftHandAnimator.Play(leftHandSmash.name);

			yield return new WaitForSeconds (delayBetweenPounds);

			rightHandAnimator.Stop();
			rightHandAnimator.Play(rightHandSmash.name);

			yield return new WaitForSeconds (delayBetweenPounds);

			++i;
		}

		// Random.value below 0.05 returns to idle (5%), below 0.6 swipes (55%), and otherwise
		// big-smashes (40%). Example: 0.3 leads to a swipe.
		float newState = Random.value;

		if (newState < 0.05f)
		{
			GoToIdle ();
		}
		else if (newState < 0.6f)
		{
			GoToSwipe();
		}
		else
		{
			GoToBigSmash();
		}

		pounding = false;
	}

	private void UpdateSwipe()
	{
		if (stateTime > leftHandSwipe.length)
		{
			GoToIdle();
		}
	}

	private void UpdateBigSmash()
	{
		if (stateTime > rightHandBigSmash.length)
		{
			GoToIdle();
		}

	}
	
	private void GoToIdle()
	{
		state = State.Idle;
		stateTime = 0.0f;

		timer = Random.Range(minIdleTime, maxIdleTime);
	}

	private void GoToAngryPound()
	{
		// This guard keeps a second pound coroutine from starting while one is running.
		if (state != State.AngryPound)
		{
			state = State.AngryPound;
			stateTime = 0.0f;

			StartCoroutine(RunAngryPound(2));
		}
	}

	private void GoToSwipe()
	{
		state = State.Swipe;
		stateTime = 0.0f;

		leftHandAnimator.Play(leftHandSwipe.name);
	}

	private void GoToBigSmash()
	{
		state = State.BigSmash;
		stateTime = 0.0f;

		rightHandAnimator.Stop();
		rightHandAnimator.Play(rightHandBigSmash.name);
	}

	private void LeftImpact()
	{
		attackCameraShake.Shake();
	}

	private void RightImpact()
	{
		attackCameraShake.Shake();
	}

	private void RightBigImpact()
	{
		attackCameraShake.Shake();

		BoxCollider hand = rightHandAnimator.GetComponentInChildren<BoxCollider>();

		// The ray starts from the right hand's box collider position plus that collider's center.
		Vector3 point = hand.transform.position + hand.center;

		// cast a ray down from the collider to determine if we hit a floor
		int layerMask = Constants.MakeLayerMask(Constants.Layers.SolidToPlayer,
		                                        Constants.Layers.SolidToPlayerOnly,
		                                        Constants.Layers.SolidToPlayerTriggerTouch,
		                                        Constants.Layers.Breakable);

		RaycastHit hit = new RaycastHit();

		// The first collider hit within 10 units below, on the solid or breakable layers, has its
		// object deactivated. The debug line below shows the ray for 10 seconds.
		if (Physics.Raycast(point, -Vector3.up, out hit, 10.0f, layerMask))
		{
			hit.collider.gameObject.SetActive(false);
		}

		Debug.DrawLine(point, point + -Vector3.up * 10.0f, Color.red, 10.0f);
	}
}

/*
 * Sets up a bat at scene start in one of two roles. It either arms an attack trigger, or becomes
 * an inert dropping hazard by moving the bat to layer 12 and removing its collider, rigidbody and
 * Enemy component. Both child objects start disabled. State.random resolves once to either role
 * with even odds.
 */
using UnityEngine;

public class BatDropperAndSpitter : MonoBehaviour {
	
	public enum State {
		dropHazard,
		dropAttack,
		random
	}
	
	public GameObject droppingHazard;
	public GameObject triggerForAttack;
	public GameObject bat;
	
	public State myState;
	
	public float verticalTriggerDistance = 5.0f;
	public float horizontalTriggerDistance;
	
	void Start () {
		triggerForAttack.SetActive(false);
		droppingHazard.SetActive(false);
		
		if (myState == State.random)
		{
			// A value of 0.5 or above chooses the attack, and anything below chooses the hazard.
			float rand = Random.Range(0.0f, 1.0f);
			
			if (rand >= 0.5f)
			{
				myState = State.dropAttack;
			}
			
			else
			{
				myState = State.dropHazard;
			}
		}
		
		switch (myState)
		{
			case State.dropAttack:
				triggerForAttack.SetActive(true);
				break;
				
			case State.dropHazard:
				// Stripping these components in Start means the bat never acts as an enemy in the
				// hazard role. Each missing component is simply skipped.
				bat.layer = 12;
				
				Collider deadCollider = bat.gameObject.GetComponent<Collider>();
				
				if (deadCollider)
				{
					Destroy(deadCollider);
				}
				
				Rigidbody deadRigidbody = bat.gameObject.GetComponent<Rigidbody>();

				if(deadRigidbody)
				{
					Destroy(deadRigidbody);
				}
				
				Enemy deadEnemy = bat.gameObject.GetComponent<Enemy>();

				if (deadEnemy)
				{
					Destroy(deadEnemy);
				}

				droppingHazard.SetActive(true);
				break;
		}
	}
}

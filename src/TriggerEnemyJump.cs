/*
 * Adds jumpForce times 1.5, scaled component-wise by transform.up, to entering enemies whose
 * runSpeed is nonzero.
 */
using UnityEngine;

public class TriggerEnemyJump : MonoBehaviour 
{
	public Vector3 jumpForce;

	private void OnTriggerEnter(Collider other)
	{
		GameObject go = other.gameObject;
		
		Enemy enemy = go.GetComponent<Enemy>();
		if(enemy && enemy.runSpeed != 0)
		{
			enemy.rigidbody.velocity += Vector3.Scale(jumpForce * 1.5f, transform.up);
		}
	}
}

/*
 * Rotates its object every frame by speed degrees per second on each axis.
 */
using UnityEngine;

public class Spin : MonoBehaviour
{
	public Vector3 speed;

	void Update()
	{
		transform.Rotate(speed * Time.deltaTime);
	}
}

/*
 * Shifts the material's main texture offset by speed per second, every frame.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour
{
	public Vector2 speed;

	void Update()
	{
		renderer.material.mainTextureOffset += speed * Time.deltaTime;
	}
}

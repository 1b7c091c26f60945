using System.Collections;
using UnityEngine;

/// <summary>
/// Fades the screen to black: the black cover shows at once and the fade takes duration seconds of
/// real time, during which Animating holds.
/// </summary>
public class CameraTransitionController : Singleton<CameraTransitionController>
{
	public GameObject black;
	public float duration;

	private bool animating;

	public bool Animating
	{
		get { return animating; }
	}

	public void ToBlack()
	{
		StartCoroutine(Fade());
	}

	IEnumerator Fade()
	{
		animating = true;
		black.SetActive(true);
		float end = Time.realtimeSinceStartup + duration;
		while (Time.realtimeSinceStartup < end)
		{
			yield return null;
		}
		animating = false;
	}
}

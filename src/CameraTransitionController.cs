using UnityEngine;

public class CameraTransitionController : Singleton<CameraTransitionController>
{
	private bool animating;

	public bool Animating
	{
		get { return animating; }
	}

	public void ToBlack()
	{
		throw new System.NotImplementedException();
	}
}

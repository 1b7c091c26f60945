/*
 * About a tenth of a second after Start, plays animationName from a random normalized time, so
 * instances start out of step.
 */
using UnityEngine;

public class RandomAnimationOffset : MonoBehaviour
{
	private Animation animator;
	public string animationName;
	
	private void Start()
	{
		animator = GetComponent<Animation>();
		
		Invoke("Delay", .1f);
	}
	
	private void Delay()
	{
		if(animator)
		{
			animator.Play(animationName);
			animator[animationName].normalizedTime = Random.value;
		}
	}
}

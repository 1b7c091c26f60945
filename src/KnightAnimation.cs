using UnityEngine;

/// <summary>
/// Plays the knight's clip for what it is doing ("run", "jump", "attack", "shield", "slide"), or
/// "idle" for good once SetIdle is called, as in the store.
/// </summary>
public class KnightAnimation : MonoBehaviour
{
	private KnightMotion motion;
	private bool idle;
	private string playing;

	void Start()
	{
		motion = GetComponent<KnightMotion>();
	}

	void Update()
	{
		if (idle)
		{
			return;
		}
		if (motion.Attack == KnightMotion.AttackType.Sword)
		{
			Play("attack");
		}
		else if (motion.Attack == KnightMotion.AttackType.ShieldUp)
		{
			Play("shield");
		}
		else if (!motion.Grounded)
		{
			Play("jump");
		}
		else if (motion.Style == KnightMotion.MovementStyle.Slide)
		{
			Play("slide");
		}
		else
		{
			Play("run");
		}
	}

	public void SetIdle()
	{
		idle = true;
		Play("idle");
	}

	void Play(string clip)
	{
		if (clip != playing)
		{
			playing = clip;
			animation.Play(clip);
		}
	}
}

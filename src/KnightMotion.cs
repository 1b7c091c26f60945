using UnityEngine;

/// <summary>
/// The running knight: it runs on by itself and jumps, swings its sword, raises its shield and
/// slides on the player's keys, as far as its inventory allows. It stands on the floor (layer
/// SolidToPlayer) it lands on, dies on anything tagged "Hazard", and starts what it runs into on the
/// SolidToPlayerTriggerTouch layer (a tutorial) by sending it "Activate".
/// </summary>
public class KnightMotion : CheckpointBehavior
{
	public enum AttackType { None, Sword, ShieldUp }

	public enum MovementStyle { Run, Slide, WallSlide }

	public float runSpeed;
	public float jumpSpeed;
	/// <summary>
	/// How long a sword swing, a raised shield or a slide lasts.
	/// </summary>
	public float actionTime;
	/// <summary>
	/// The sword's and the shield's hit boxes (layer 17), shown while in use.
	/// </summary>
	public GameObject sword;
	public GameObject shield;

	private AttackType attack;
	private MovementStyle style;
	private bool grounded;
	private bool doubleJumped;
	private bool frozen;
	private float actionEnd;
	private Vector3 checkpointPosition;
	private KnightInventory inventory;

	public AttackType Attack
	{
		get { return attack; }
	}

	public MovementStyle Style
	{
		get { return style; }
	}

	public bool Grounded
	{
		get { return grounded; }
	}

	public bool DoubleJumped
	{
		get { return doubleJumped; }
	}

	public bool Frozen
	{
		get { return frozen; }
	}

	void Awake()
	{
		inventory = GetComponent<KnightInventory>();
	}

	void Update()
	{
		if (frozen)
		{
			return;
		}

		// A tutorial popup holds the keys; it hands the closing key on once it is gone.
		if (!Singleton<GameFlowController>.Instance.TutorialOn)
		{
			InputManager input = Singleton<InputManager>.Instance;
			if (input.GetTriggered(Constants.ActionToKey(Constants.ActionKeyMap.Jump)))
			{
				Jump();
			}
			if (input.GetTriggered(Constants.ActionToKey(Constants.ActionKeyMap.Sword)) && inventory.AttackAllowed)
			{
				StartAction(AttackType.Sword, style);
			}
			if (input.GetTriggered(Constants.ActionToKey(Constants.ActionKeyMap.ShieldUp)) && inventory.ShieldAllowed)
			{
				StartAction(AttackType.ShieldUp, style);
			}
			if (input.GetTriggered(Constants.ActionToKey(Constants.ActionKeyMap.Slide)) && inventory.SlideAllowed && grounded)
			{
				StartAction(attack, MovementStyle.Slide);
			}
		}

		if (actionEnd < Time.time)
		{
			attack = AttackType.None;
			style = MovementStyle.Run;
		}
		sword.SetActive(attack == AttackType.Sword);
		shield.SetActive(attack == AttackType.ShieldUp);

		Vector3 velocity = rigidbody.velocity;
		velocity.x = runSpeed;
		rigidbody.velocity = velocity;
	}

	void Jump()
	{
		if (grounded && inventory.JumpAllowed)
		{
			Launch();
		}
		else if (!grounded && !doubleJumped && inventory.DoubleJumpAllowed)
		{
			doubleJumped = true;
			Launch();
		}
	}

	void Launch()
	{
		grounded = false;
		rigidbody.useGravity = true;
		Vector3 velocity = rigidbody.velocity;
		velocity.y = jumpSpeed;
		rigidbody.velocity = velocity;
	}

	void StartAction(AttackType newAttack, MovementStyle newStyle)
	{
		attack = newAttack;
		style = newStyle;
		actionEnd = Time.time + actionTime;
	}

	void Land()
	{
		grounded = true;
		doubleJumped = false;
		rigidbody.useGravity = false;
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0f, 0f);
	}

	void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.layer == (int)Constants.Layers.SolidToPlayer && rigidbody.velocity.y <= 0f)
		{
			Land();
		}
		Touched(hit.gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		Touched(other.gameObject);
	}

	void Touched(GameObject other)
	{
		if (other.CompareTag("Hazard") && !frozen)
		{
			Singleton<GameFlowController>.Instance.KnightDied();
		}
		else if (other.layer == (int)Constants.Layers.SolidToPlayerTriggerTouch)
		{
			other.SendMessage("Activate");
		}
	}

	/// <summary>
	/// Stops the knight where it is, for good or until a checkpoint restores it.
	/// </summary>
	public void Freeze()
	{
		frozen = true;
		rigidbody.useGravity = false;
		rigidbody.velocity = Vector3.zero;
	}

	/// <summary>
	/// Puts the knight down on the floor at this position.
	/// </summary>
	public void SnapToPosition(Vector3 position)
	{
		transform.position = position;
		Land();
	}

	public override void SaveState()
	{
		checkpointPosition = transform.position;
	}

	/// <summary>
	/// The knight starts again on its feet where it stood at the checkpoint.
	/// </summary>
	public override void RestoreState()
	{
		frozen = false;
		attack = AttackType.None;
		style = MovementStyle.Run;
		SnapToPosition(checkpointPosition);
	}
}

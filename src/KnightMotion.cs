using UnityEngine;

public class KnightMotion : MonoBehaviour
{
	public enum AttackType { Sword, ShieldUp }

	public enum MovementStyle { Slide, WallSlide }

	private AttackType attack;
	private MovementStyle style;
	private bool grounded;
	private bool doubleJumped;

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

	public void Freeze()
	{
		throw new System.NotImplementedException();
	}

	public void SnapToPosition(Vector3 position)
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

public class KnightInventory : MonoBehaviour
{
	public bool JumpAllowed;
	public bool DoubleJumpAllowed;
	public bool WallJumpAllowed;
	public bool AttackAllowed;
	public bool SlideAllowed;
	public bool ShieldAllowed;
	public int CoinCount;

	public void ActionSuccessful()
	{
		throw new System.NotImplementedException();
	}

	public void Equip(string item)
	{
		throw new System.NotImplementedException();
	}

	public void Unequip(string item)
	{
		throw new System.NotImplementedException();
	}

	public bool IsEquipped(string item)
	{
		throw new System.NotImplementedException();
	}
}

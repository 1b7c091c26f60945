using UnityEngine;

public class ArmoryFilter : MonoBehaviour
{
	public void SetUp(ItemDatabase.AttachPoint attachPoint)
	{
		throw new System.NotImplementedException();
	}
}

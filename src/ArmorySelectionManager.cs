using UnityEngine;

public class ArmorySelectionManager : MonoBehaviour
{
	public void SetUp()
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

public class test : MonoBehaviour
{
	public delegate void testdelegateHandle();
}

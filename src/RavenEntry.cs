using UnityEngine;

public class RavenEntry : MonoBehaviour
{
	public void Setup(RavenDatabase.RavenInfo info, int ravenNumber)
	{
		throw new System.NotImplementedException();
	}
}

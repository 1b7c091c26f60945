using UnityEngine;

public class HUDTutorial : MonoBehaviour
{
	public static string jumpmount;
	public static string attackmount;
	public static string slidemount;
	public static string shieldmount;
}

using UnityEngine;

public class Enemy : MonoBehaviour
{
	public float runSpeed;
}

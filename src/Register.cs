using UnityEngine;

public class Register : MonoBehaviour
{
}

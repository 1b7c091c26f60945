using UnityEngine;

public class Jingjichang : MonoBehaviour
{
}

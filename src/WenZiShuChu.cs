using UnityEngine;

public class WenZiShuChu : MonoBehaviour
{
}

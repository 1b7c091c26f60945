using UnityEngine;

public class UIshowitemHFBox : MonoBehaviour
{
}

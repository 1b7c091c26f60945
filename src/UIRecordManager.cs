using UnityEngine;

public class UIRecordManager : MonoBehaviour
{
}

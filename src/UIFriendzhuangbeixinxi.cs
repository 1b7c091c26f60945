using UnityEngine;

public class UIFriendzhuangbeixinxi : MonoBehaviour
{
}

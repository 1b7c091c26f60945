using UnityEngine;

public class WenZiShuChu : MonoBehaviour
{
	public string m_JieShuoNeiRong;
}

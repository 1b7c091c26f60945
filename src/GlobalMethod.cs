/*
 * Singleton that holds two shared public fields and no logic.
 */
using UnityEngine;

public class GlobalMethod : Singleton<GlobalMethod>
{
	public bool m_NengZhuanQuan;
	public int m_ShouChongState;
}

/*
 * Holds one public integer field, nowid, on its game object.
 */
using UnityEngine;

public class Rewardtemset : MonoBehaviour
{
	public int nowid;
}

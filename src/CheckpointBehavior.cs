/*
 * Base for state that CheckpointRegistry saves and restores; both hooks default to doing nothing.
 */
using UnityEngine;

public class CheckpointBehavior : MonoBehaviour
{
	public virtual void SaveState() { }
	public virtual void RestoreState() { }
}

/*
 * When the object becomes visible, each playing child Animation clip jumps to the time since level
 * load, keeping the clips in step.
 */
using UnityEngine;

public class SynchronizedAnimator : MonoBehaviour {
	
	Animation[] anims;
	
	// Use this for initialization
	void Start () {
		anims = gameObject.GetComponentsInChildren<Animation>();
	}
	
	void OnBecameVisible () {
		for (int i = 0; i < anims.Length; i++) {
			if (anims[i].isPlaying) {
				anims[i][anims[i].clip.name].time = Time.timeSinceLevelLoad;
			}
		}
	}
}

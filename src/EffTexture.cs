/*
 * Spins the object 0.5 degrees about its local z axis each frame while pinning its local position,
 * and starts a new coroutine every frame that toggles the Animator after random delays.
 */
using UnityEngine;
using System.Collections;

public class EffTexture : MonoBehaviour {
private Vector3 pnow;
	// Use this for initialization
	void Start () {
		pnow = transform.localPosition;
	}
	
	IEnumerator AniControl()
	{
		yield return new WaitForSeconds(Random.Range(0f, 3f));
		this.GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(Random.Range(0f, 3f));
		this.GetComponent<Animator>().enabled = true;
	}
	void Update () {
		transform.Rotate(0.0f, 0.0f, 0.5f);
		transform.localPosition = pnow;
		StartCoroutine(AniControl());
	}
}

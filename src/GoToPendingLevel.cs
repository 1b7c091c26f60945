/*
 * After delay seconds, loads GameProgression's pending level, clearing it first.
 */
using UnityEngine;

public class GoToPendingLevel : MonoBehaviour
{
    public float delay;

    float timeRemaining = 0;

    void Start()
    {
        timeRemaining = delay;
    }

	void Update () 
    {
        timeRemaining -= Time.deltaTime;
        if (timeRemaining < 0.0f)
        {
            string level = Singleton<GameProgression>.Instance.PendingLevel;
            Singleton<GameProgression>.Instance.ClearPendingLevel();
            Singleton<GameProgression>.Instance.GoToLevel(level);
            // Removing the component stops later frames from loading again.
            Destroy(this);
        }
	}
}

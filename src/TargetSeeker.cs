/*
 * Moves this object onto a target Transform over seekTime seconds, using cosine easing on each
 * axis. SeekToTarget accepts a new target only while idle and only when its type matches
 * respondToTarget, or when respondToTarget is All. AbandonTarget, RestoreState and PoolReset clear
 * the target and stop the loop at its next check.
 */
using UnityEngine;
using System.Collections;

public class TargetSeeker : CheckpointBehavior
{
    [System.Serializable]
    public class SeekTarget
    {
        public Transform target;
        public TargetType targetType;
    }

    public float seekTime;
    private Transform target;
    private bool seek = true;
    public enum TargetType
    {
        Coins,
        Gems,
        All
    }
    public TargetType respondToTarget;

    void SeekToTarget(SeekTarget newTarget)
    {
        if (target == null)
        {
            // check the type
            if (newTarget.targetType == respondToTarget || respondToTarget == TargetType.All)
            {
                target = newTarget.target;
                StartCoroutine(Seek());
            }
        }
    }

    IEnumerator Seek()
    {
        float startTime = Time.time;
        float endTime = startTime + seekTime;

        Vector3 startPosition = transform.position;

        seek = true;
        while (Time.time < endTime && seek)
        {
            // Fraction of the seek elapsed; with seekTime 2 and 0.5 s gone, step = 1 - 1.5/2 =
            // 0.25.
            float step = 1.0f - (endTime - Time.time) / (seekTime);
            Vector3 position;
            // using the coserp is nicer than lerping
            position.x = Mathfx.Coserp(startPosition.x, target.position.x, step);
            position.y = Mathfx.Coserp(startPosition.y, target.position.y, step);
            position.z = Mathfx.Coserp(startPosition.z, target.position.z, step);
            transform.position = position;
            yield return null;
        }
        // Clearing the target lets the next SeekToTarget call start a new seek. The loop ends by
        // time without a final step of exactly 1.
        target = null;
    }

    // Stop the seeking.
    private void AbandonTarget()
    {
        seek = false;
        target = null;
    }

    public override void RestoreState()
    {
      target = null;
      seek = false;
    }

    public override void SaveState()
    {
    }

    private void PoolReset()
    {
       target = null;
       seek = false;
    }
}

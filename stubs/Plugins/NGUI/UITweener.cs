// Stand-in for the NGUI UI kit: tweens driven by the frame loop, and the callbacks they raise when done.

using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Runs from start to end (factor 0 to 1), or back when played in reverse, over `duration` seconds
// after `delay`. On reaching the end it disables itself and calls every delegate in onFinished.
public class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float factor;
    float waited;
    bool forward = true;

    // Plays from the current point towards the end (or the start, in reverse); the delay starts again.
    public void Play(bool forward = true)
    {
        this.forward = forward;
        waited = 0f;
        enabled = true;
    }

    // Puts the tween back at the start of its current direction.
    public void ResetToBeginning()
    {
        factor = forward ? 0f : 1f;
        waited = 0f;
        Sample(factor);
    }

    protected void Update()
    {
        float dt = Time.deltaTime;
        if (waited < delay)
        {
            waited += dt;
            if (waited < delay)
                return;
            dt = waited - delay;
        }

        float step = duration > 0f ? dt / duration : 1f;
        factor = Math.Clamp(factor + (forward ? step : -step), 0f, 1f);
        Sample(factor);

        if (forward ? factor >= 1f : factor <= 0f)
        {
            enabled = false;
            foreach (EventDelegate callback in onFinished.ToArray())
                callback.Execute();
        }
    }

    // Applies the tween at the given point, 0 being the start and 1 the end.
    protected virtual void Sample(float factor)
    {
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = new Vector3(
            from.x + (to.x - from.x) * factor,
            from.y + (to.y - from.y) * factor,
            from.z + (to.z - from.z) * factor);
    }
}

// Calls a parameterless method of any visibility, by name, on a behaviour.
[System.Serializable]
public class EventDelegate
{
    readonly MonoBehaviour target;
    readonly string methodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    public void Execute()
    {
        if (target == null)
            return;
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo method = type.GetMethod(methodName, flags, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
    }
}

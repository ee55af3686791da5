/*
 * Runs timed tweens as coroutines. Animate stops any running tween, waits for the delay, then
 * calls step each frame with time/duration, and finally calls step(1) before onComplete. With 1/60
 * s frames and the 0.25 s duration, that is about 15 calls with progress from 0 up to about 0.93,
 * then 1. AnimateToPosition lerps the world position from where it was at the time of the call.
 */
using System;
using System.Collections;
using UnityEngine;
using Utility;

/// <summary>
/// Moves its object over a short time. Starting an animation stops the one running.
/// </summary>
public class UITransitionAnimator : MonoBehaviour
{
    const float duration = 0.25f;

    public void AnimateToPosition(Vector2 position, float delay, Action onComplete)
    {
        Vector3 start = transform.position;
        Animate(delay, progress => transform.position = Vector3.Lerp(start, position, progress), onComplete);
    }

    protected void Animate(float delay, Action<float> step, Action onComplete)
    {
        StopAllCoroutines();
        StartCoroutine(Animation(delay, step, onComplete));
    }

    IEnumerator Animation(float delay, Action<float> step, Action onComplete)
    {
        yield return new WaitForSeconds(delay);
        for (float time = 0; time < duration; time += Time.deltaTime)
        {
            step(time / duration);
            yield return null;
        }
        step(1);
        onComplete.InvokeSafe();
    }

    public void OverrideToOffscreen()
    {
        StopAllCoroutines();
    }

    public virtual void DisappearImmediately()
    {
    }
}

/*
 * Keeps an object's onscreen and offscreen anchored positions; DisappearImmediately jumps to the
 * offscreen one without animating.
 */
using UnityEngine;

public class UITransitionPositionAnimator : UITransitionAnimator
{
    public Vector2 onscreenPosition;
    public Vector2 offscreenPosition;

    public override void DisappearImmediately()
    {
        GetComponent<RectTransform>().anchoredPosition = offscreenPosition;
    }
}

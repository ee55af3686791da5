/*
 * Adds only onscreen and offscreen size fields to the base animator.
 */
using UnityEngine;

public class UITransitionSizeAnimator : UITransitionAnimator
{
    public Vector2 onscreenSize;
    public Vector2 offscreenSize;
}

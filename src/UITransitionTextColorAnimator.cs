/*
 * Adds only onscreen and offscreen colour fields to the base animator.
 */
using UnityEngine;

public class UITransitionTextColorAnimator : UITransitionAnimator
{
    public Color onscreenColor;
    public Color offscreenColor;
}

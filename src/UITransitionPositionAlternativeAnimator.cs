using UnityEngine;

/// <summary>
/// Moves its anchored position on or off screen after a delay.
/// </summary>
public class UITransitionPositionAlternativeAnimator : UITransitionPositionAnimator
{
    public void AnimateAppear(float delay)
    {
        AnimateAnchoredPosition(onscreenPosition, delay);
    }

    public void AnimateDisappear(float delay)
    {
        AnimateAnchoredPosition(offscreenPosition, delay);
    }

    void AnimateAnchoredPosition(Vector2 position, float delay)
    {
        RectTransform rt = GetComponent<RectTransform>();
        Vector2 start = rt.anchoredPosition;
        Animate(delay, progress => rt.anchoredPosition = Vector3.Lerp(start, position, progress), null);
    }
}

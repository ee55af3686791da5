/*
 * Rearranges the UI around a screenshot. BeforeScreenshot moves positionAnimators and
 * sizeAnimators to their offscreen values, brings animatorsToShow onscreen and deactivates
 * gameObjectsToHide, and AfterScreenShot does the reverse. Values are written straight to each
 * RectTransform, not animated, so the change is immediate. AfterScreenShot restores the animators'
 * onscreen and offscreen values, not whatever positions they held before.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIModifierForSharing : ButtonExtension
{
    public UITransitionPositionAnimator[] positionAnimators;
    public UITransitionSizeAnimator[] sizeAnimators;
    public UITransitionPositionAnimator[] animatorsToShow;

    public GameObject[] gameObjectsToHide;

    /// <summary>
    /// Overridden empty so that a click triggers no base behaviour; pointer enter is emptied the
    /// same way below.
    /// </summary>
    protected override void HandleButtonClick()
    {

    }

    public void BeforeScreenshot()
    {
        foreach (UITransitionPositionAnimator positionAnimator in positionAnimators)
        {
            positionAnimator.GetComponent<RectTransform>().anchoredPosition = positionAnimator.offscreenPosition;
        }

        foreach(UITransitionSizeAnimator sizeAnimator in sizeAnimators)
        {
            sizeAnimator.GetComponent<RectTransform>().sizeDelta = sizeAnimator.offscreenSize;
        }

        foreach (UITransitionPositionAnimator animator in animatorsToShow)
        {
            animator.GetComponent<RectTransform>().anchoredPosition = animator.onscreenPosition;
        }

        // The loop variable shadows the component's own gameObject property inside this loop.
        foreach (GameObject gameObject in gameObjectsToHide)
        {
            gameObject.SetActive(false);
        }
    }

    public void AfterScreenShot()
    {
        foreach (UITransitionPositionAnimator positionAnimator in positionAnimators)
        {
            positionAnimator.GetComponent<RectTransform>().anchoredPosition = positionAnimator.onscreenPosition;
        }

        foreach (UITransitionSizeAnimator sizeAnimator in sizeAnimators)
        {
            sizeAnimator.GetComponent<RectTransform>().sizeDelta = sizeAnimator.onscreenSize;
        }

        foreach (UITransitionPositionAnimator animator in animatorsToShow)
        {
            animator.GetComponent<RectTransform>().anchoredPosition = animator.offscreenPosition;
        }

        foreach (GameObject gameObject in gameObjectsToHide)
        {
            gameObject.SetActive(true);
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {

    }
}

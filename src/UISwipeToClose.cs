/*
 * Lets the user drag from the left screen edge to slide a panel right and, past a threshold, close
 * it through backButton. While the mouse button or touch is held, Update moves the secondary items
 * if any are set, otherwise the primary ones, and disables every ScrollRect so the drag doesn't
 * also scroll. On release it either animates the items off and invokes the back button, or springs
 * them back to x 0, and then re-enables the ScrollRects. isSwipingBack and startSwipeXPosition
 * carry the gesture across frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISwipeToClose : MonoBehaviour
{
    bool isSwipingBack;
    float startSwipeXPosition;
    /// <summary>
    /// Set in Start to 5% of the screen width, for example 32 px on a 640-wide screen.
    /// </summary>
    float leftEdgeThreshold;
    public UITransitionAnimator[] swipeableItems;
    public UITransitionAnimator[] secondarySwipeableItems;
    public Button backButton;

    public bool allowSwipeToClose = true;
    public bool hideBackButtonOnClose = true;

    /// <summary>
    /// Pixels of rightward drag, measured at release, beyond which the panel closes.
    /// </summary>
    const int DID_SWIPE_MOVE_FAR_ENOUGH_TO_CLOSE = 30;
    /// <summary>
    /// While the pointer is more than 4 px left of the start, items are not moved.
    /// </summary>
    const int IS_SWIPE_TOO_FAR_LEFT_THRESHOLD = -4;

    void Start()
    {
        leftEdgeThreshold = Screen.width * 0.05f;
    }

    void InvokeBackButton()
    {
        // Sets PlayEffectOnEnter on the button's sound component, if there is one, before invoking
        // the onClick listeners directly.
        if (backButton.GetComponent<ButtonSounds>() != null)
        {
            backButton.GetComponent<ButtonSounds>().PlayEffectOnEnter = true;
        }
        backButton.onClick.Invoke();
    }

    void Update()
    {
        if (allowSwipeToClose)
        {
            if (Input.GetMouseButton(0))
            {
                // A drag can only start at the left edge and outside the top 140 pixels; once
                // started, it continues anywhere on screen.
                if ((Input.mousePosition.x < leftEdgeThreshold && Input.mousePosition.y < Screen.height - 140) || isSwipingBack)
                {
                    if (!isSwipingBack)
                    {
                        // The start position is recorded only on the first frame of the drag.
                        startSwipeXPosition = Input.mousePosition.x;
                    }

                    isSwipingBack = true;

                    // Searches the scene for every ScrollRect on each frame of the drag.
                    ScrollRect[] scrollRects = FindObjectsOfType<ScrollRect>();

                    foreach (ScrollRect scrollRect in scrollRects)
                    {
                        scrollRect.enabled = false;
                    }

                    // Secondary items, when non-empty, take priority over the primary ones.
                    UITransitionAnimator[] anims = (secondarySwipeableItems != null && secondarySwipeableItems.Length > 0) ? secondarySwipeableItems : swipeableItems;

                    foreach (UITransitionAnimator anim in anims)
                    {
                        if ((Input.mousePosition.x - startSwipeXPosition) > IS_SWIPE_TOO_FAR_LEFT_THRESHOLD)
                        {
                            Vector2 pos = anim.transform.position;
                            // Maps the pixel offset to world x. On a 320-wide screen each pixel is
                            // 0.022 units, so a 100 px drag gives 2.2, and wider screens scale
                            // this down proportionally. The x is set outright, not added to the
                            // old position.
                            pos.x = (Input.mousePosition.x - startSwipeXPosition) * (0.022f * (320f / Screen.width));
                            anim.transform.position = pos;
                        }
                    }
                }
            }
            else
            {
                // Release frame: this branch runs once per gesture because isSwipingBack is
                // cleared below.
                if (isSwipingBack)
                {
                    // Without a back button, the items always spring back.
                    if (backButton != null)
                    {
                        // Uses the pointer position at release. For example, a start at 10 and a
                        // release at 50 gives 40, which is more than 30, so the panel closes.
                        if ((Input.mousePosition.x - startSwipeXPosition) > DID_SWIPE_MOVE_FAR_ENOUGH_TO_CLOSE)
                        {
                            UITransitionAnimator[] anims = (secondarySwipeableItems != null && secondarySwipeableItems.Length > 0) ? secondarySwipeableItems : swipeableItems;

                            foreach (var objAnimator in anims)
                            {
                                objAnimator.OverrideToOffscreen();

                                // The back button is invoked once, keyed on the first item: with
                                // no delay for secondary items, or after 0.25 s for primary ones.
                                if (anims[0] == objAnimator)
                                {
                                    Invoke("InvokeBackButton", (secondarySwipeableItems != null && secondarySwipeableItems.Length > 0) ? 0 : 0.25f);
                                }

                                // Slides each item to a small x offset, then hides it and, if
                                // hideBackButtonOnClose is set and the back button has a position
                                // animator, hides the button too.
                                objAnimator.AnimateToPosition(new Vector2(Screen.width * 0.035f, 0), 0, () =>
                                {
                                    if (hideBackButtonOnClose && backButton.GetComponent<UITransitionPositionAnimator>() != null)
                                    {
                                        backButton.GetComponent<UITransitionPositionAnimator>().DisappearImmediately();
                                    }

                                    objAnimator.DisappearImmediately();
                                });
                            }
                            // Clears the secondary items so the next swipe moves the primary ones.
                            secondarySwipeableItems = new UITransitionAnimator[0];
                        }
                        else
                        {
                            UITransitionAnimator[] anims = (secondarySwipeableItems != null && secondarySwipeableItems.Length > 0) ? secondarySwipeableItems : swipeableItems;

                            foreach (UITransitionAnimator anim in anims)
                            {
                                // Springs each item back to the origin.
                                anim.AnimateToPosition(new Vector2(0, 0), 0, null);
                            }
                        }
                    }
                    else
                    {
                        UITransitionAnimator[] anims = (secondarySwipeableItems != null && secondarySwipeableItems.Length > 0) ? secondarySwipeableItems : swipeableItems;

                        foreach (UITransitionAnimator anim in anims)
                        {
                            anim.AnimateToPosition(new Vector2(0, 0), 0, null);
                        }
                    }

                    isSwipingBack = false;

                    ScrollRect[] scrollRects = FindObjectsOfType<ScrollRect>();

                    foreach (ScrollRect scrollRect in scrollRects)
                    {
                        scrollRect.enabled = true;
                    }
                }
            }
        }
    }
}

/*
 * Colours a Text with the settings text colour, refreshing on Awake, Start, enable and every
 * settings change. When a UITransitionTextColorAnimator is present, each colour also becomes its
 * onscreen colour, with a transparent copy as the offscreen colour, so fades use the theme colour.
 * Subclasses override UpdateText to choose another theme colour.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ThemedText : MonoBehaviour
{
    Text text;
    UITransitionTextColorAnimator animator;

    protected Color TextColor
    {
        get
        {
            return text.color;
        }
        set
        {
            text.color = value;
            if (animator != null)
            {
                animator.onscreenColor = value;
                animator.offscreenColor = animator.onscreenColor.CopyWithAlpha(0);
            }
        }
    }

    void Awake()
    {
        text = GetComponent<Text>();
        animator = GetComponent<UITransitionTextColorAnimator>();
        UpdateText();
    }

    void Start()
    {
        Singleton<SettingsManager>.Instance.SettingsChanged += HandleSettingsChanged;
        // With an animator present, the Awake update is left as it is; without one, the colour is
        // applied again after subscribing.
        if (animator == null)
        {
            UpdateText();
        }
    }

    void OnDestroy()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            Singleton<SettingsManager>.Instance.SettingsChanged -= HandleSettingsChanged;
        }
    }

    void OnEnable()
    {
        UpdateText();
    }

    void HandleSettingsChanged()
    {
        UpdateText();
    }

    protected virtual void UpdateText()
    {
        // Skips disabled components, and OnEnable catches them up when they are re-enabled.
        if (Singleton<SettingsManager>.Instance && enabled)
        {
            TextColor = Singleton<SettingsManager>.Instance.TextColor;
        }
    }
}

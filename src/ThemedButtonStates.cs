/*
 * Keeps a Button's highlighted and pressed colours in step with the settings UI colour, applying
 * them on Awake and again on every settings change. Pointer enter and exit set the image colour
 * directly to the pressed or normal colour rather than waiting on the button's transition. Clicks
 * do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ThemedButtonStates : ButtonExtension
{
    protected ColorBlock UIColor
    {
        get
        {
            return button.colors;
        }
        set
        {
            button.colors = value;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        UpdateColor();
    }

    void Start()
    {
        // Subscribed here and removed in OnDestroy, where the guard skips the removal if the
        // settings instance is already gone.
        Singleton<SettingsManager>.Instance.SettingsChanged += HandleSettingsChanged;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (Singleton<SettingsManager>.Instance)
        {
            Singleton<SettingsManager>.Instance.SettingsChanged -= HandleSettingsChanged;
        }
    }

    void HandleSettingsChanged()
    {
        UpdateColor();
    }

    protected virtual void UpdateColor()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            // ColorBlock is a struct, so the copy is edited and then assigned back through UIColor
            // for the change to take effect.
            ColorBlock colorBlock = button.colors;
            colorBlock.highlightedColor = Singleton<SettingsManager>.Instance.UIColor;
            colorBlock.pressedColor = Singleton<SettingsManager>.Instance.UIColor;
            UIColor = colorBlock;
        }
    }

    protected override void HandleButtonClick()
    {
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        button.image.color = button.colors.pressedColor;
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        button.image.color = button.colors.normalColor;
    }
}

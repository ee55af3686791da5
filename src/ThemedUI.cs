/*
 * Tints an Image with the settings UI colour on Awake and after each settings change. Subclasses
 * override UpdateColor to use other colours.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ThemedUI : MonoBehaviour
{
    protected Image image;

    protected Color UIColor
    {
        get
        {
            return image.color;
        }
        set
        {
            image.color = value;
        }
    }

    void Awake()
    {
        // The image must be cached before UpdateColor runs, because it writes through UIColor.
        image = GetComponent<Image>();
        UpdateColor();
    }

    void Start()
    {
        // Paired with the guarded removal in OnDestroy, so a destroyed component is no longer
        // called back.
        Singleton<SettingsManager>.Instance.SettingsChanged += HandleSettingsChanged;
    }

    void OnDestroy()
    {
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
            UIColor = Singleton<SettingsManager>.Instance.UIColor;
        }
    }
}

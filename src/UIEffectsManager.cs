/*
 * Persistent singleton that shows or hides the snow object to match the current theme's snow flag.
 * It checks at awake, at start and on every settings change.
 */
using UnityEngine;

public class UIEffectsManager : Singleton<UIEffectsManager>
{
    public GameObject snow;

    protected override void SingletonAwake()
    {
        // Survives scene loads, so the settings subscription lasts as long as this object.
        DontDestroyOnLoad(gameObject);
        CheckEffects();
    }

    void Start()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            Singleton<SettingsManager>.Instance.SettingsChanged += CheckEffects;
        }
        CheckEffects();
    }

    void OnDestroy()
    {
        if (Singleton<SettingsManager>.Instance)
        {
            Singleton<SettingsManager>.Instance.SettingsChanged -= CheckEffects;
        }
    }

    void CheckEffects()
    {
        snow.SetActive(MyTheme.snow);
    }

    ThemeInfo MyTheme
    {
        get
        {
            foreach (ThemeInfo theme in Singleton<SettingsManager>.Instance.themes)
            {
                if (theme.themeType == Singleton<SettingsManager>.Instance.CurrentThemeType)
                {
                    return theme;
                }
            }

            // Falls back to the first configured theme when none matches the current type, so
            // themes must not be empty.
            return Singleton<SettingsManager>.Instance.themes[0];
        }
    }
}

/*
 * Sets the Localization language from the device's system language, once per process.
 */
using UnityEngine;

public static class SettInit
{
    /// <summary>
    /// Static, so the guard holds across scenes; every call after the first returns at once.
    /// </summary>
    public static bool isInit = false;

    public static void Init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        // Nine system languages map to a language name; SystemLanguage.Turkish, for example, sets
        // "Turkish". For any other language, Localization.language keeps whatever value it already
        // had.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Arabic:
                Localization.language = "Arabic";
                break;
            case SystemLanguage.Chinese:
                Localization.language = "Chinese";
                break;
            case SystemLanguage.French:
                Localization.language = "French";
                break;
            case SystemLanguage.German:
                Localization.language = "German";
                break;
            case SystemLanguage.Italian:
                Localization.language = "Italian";
                break;
            case SystemLanguage.Russian:
                Localization.language = "Russian";
                break;
            case SystemLanguage.Spanish:
                Localization.language = "Spanish";
                break;
            case SystemLanguage.Turkish:
                Localization.language = "Turkish";
                break;
            case SystemLanguage.English:
                Localization.language = "English";
                break;
        }
    }
}

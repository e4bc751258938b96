namespace antimalware
{
    /// <summary>
    /// The interface languages. The values are the positions in every LanguageManager translations
    /// array, the order of the cbLanguage items and the AppLanguage value saved in the registry.
    /// </summary>
    public enum AppLanguage
    {
        Russian = 0,
        Ukrainian = 1,
        English = 2
    }
}

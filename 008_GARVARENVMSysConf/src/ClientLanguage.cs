namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Enumeration der verfügbaren Sprachen
    /// </summary>
    public enum ClientLanguage
    {
        /// <summary>
        /// Zero is the default value and marks that no valid language is set.
        /// </summary>
        LanguageInvalid = 0,
        LanguageGerman = 1,
        LanguageEnglish = 2,
        LanguageSpanish = 3,
        LanguageItalian = 4,
        LanguageFrench = 5
    }
}

using Autodesk.Revit.ApplicationServices;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A language of the host with its culture name ("ru-RU").
    /// </summary>
    public class McLanguageItem
    {
        public McLanguageItem(LanguageType lang)
        {
            Language = lang;
            switch (lang)
            {
                case LanguageType.German: CultureName = "de-DE"; break;
                case LanguageType.Spanish: CultureName = "es-ES"; break;
                case LanguageType.French: CultureName = "fr-FR"; break;
                case LanguageType.Italian: CultureName = "it-IT"; break;
                case LanguageType.Dutch: CultureName = "nl-NL"; break;
                case LanguageType.Chinese_Simplified: CultureName = "zh-CN"; break;
                case LanguageType.Chinese_Traditional: CultureName = "zh-TW"; break;
                case LanguageType.Japanese: CultureName = "ja-JP"; break;
                case LanguageType.Korean: CultureName = "ko-KR"; break;
                case LanguageType.Russian: CultureName = "ru-RU"; break;
                case LanguageType.Czech: CultureName = "cs-CZ"; break;
                case LanguageType.Polish: CultureName = "pl-PL"; break;
                case LanguageType.Hungarian: CultureName = "hu-HU"; break;
                case LanguageType.Brazilian_Portuguese: CultureName = "pt-BR"; break;
                case LanguageType.English_GB: CultureName = "en-GB"; break;
                default: CultureName = "en-US"; break;
            }
        }

        public LanguageType Language { get; }

        public string CultureName { get; }
    }
}

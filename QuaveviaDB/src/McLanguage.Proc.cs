using System.Globalization;
using Autodesk.Revit.ApplicationServices;

namespace Quavevia.Revit.DB
{
    public static partial class McLanguage
    {
        /// <summary>
        /// The add-in speaks the host's language.
        /// </summary>
        public static LanguageType ActiveLanguage => McConstant.RevitLanguage;

        /// <summary>
        /// The two-letter culture name of the language: "ru" for Russian, "en" for English.
        /// </summary>
        public static string RevitCultureName(LanguageType lang)
        {
            return new CultureInfo(new McLanguageItem(lang).CultureName).TwoLetterISOLanguageName;
        }
    }
}

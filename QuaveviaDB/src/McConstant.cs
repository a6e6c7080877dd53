using Autodesk.Revit.ApplicationServices;

namespace Quavevia.Revit.DB
{
    public static partial class McConstant
    {
        /// <summary>
        /// The language the host runs in.
        /// </summary>
        public static LanguageType RevitLanguage => McDocument.ActiveDocument.Application.Language;
    }
}

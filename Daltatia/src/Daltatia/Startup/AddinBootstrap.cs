/*
 * Holds shared add-in start-up state in static fields and guards use of the class with a license
 * check. The static constructor runs once, before any member is first used: it validates the
 * license, then fills the collections and path fields in order, because ImagesDirectory is built
 * from AssemblyDirectory. Every helper method either does nothing or returns a fixed null, true or
 * default result, whatever its arguments. The nested selection filter is meant for Revit's picking
 * calls and, as written, accepts every element and reference.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using FamilyData;
using Licensing2;

namespace Daltatia.Startup
{
    /// <summary>
    /// LicenseManager.Validate reads this attribute to find the provider that decides whether the
    /// type may be used; the nested filter carries the same attribute and is checked on its own.
    /// </summary>
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    internal class AddinBootstrap
    {
        public static List<string> AddinNames;
        internal static List<SelectorItem> AddinList;
        /// <summary>
        /// Starts as null and is not set anywhere in this class.
        /// </summary>
        internal static object ActiveHost;
        public static bool IsInitialized;
        public static bool IsRegistered;
        /// <summary>
        /// Built with the default comparer, so keys here and in ButtonAddins match
        /// case-sensitively.
        /// </summary>
        public static Dictionary<string, string> ImagePaths;
        public static Dictionary<string, Daltatia.An.Mc_RibbonButtonAddin> ButtonAddins;
        /// <summary>
        /// Matches the namespace that holds Mc_RibbonButtonAddin, the value type of ButtonAddins.
        /// </summary>
        public const string AddinNamespace = "Daltatia.An";
        public const string ImagesFolderName = "Images";
        /// <summary>
        /// Typed as object, but the static constructor stores a string here, and the cast that
        /// builds ImagesDirectory depends on that.
        /// </summary>
        public static object AssemblyDirectory;
        public static object ImagesDirectory;
        public static object ManifestPath;
        public static object VersionTag;

        /// <summary>
        /// Returns null for any inputs, so ManifestPath, which is set from this call, ends up null.
        /// </summary>
        internal static string ResolveFilePath(object b, object e)
        {
            return null;
        }

        internal static string GetResourceText(object b)
        {
            return null;
        }

        public static List<string> GetFileNames(object b)
        {
            return null;
        }

        public static Assembly LoadAssembly(object b)
        {
            return null;
        }

        public static string GetLocalizedText(int b)
        {
            return null;
        }

        public static List<string> GetTabNames(object b)
        {
            return null;
        }

        public static LanguageType GetUILanguage(object b)
        {
            return default(LanguageType);
        }

        public static string GetLanguageCode(LanguageType b)
        {
            return null;
        }

        internal static void ApplyLanguage(object b, LanguageType e, LanguageType h)
        {
        }

        internal static void ClearCache(object b)
        {
        }

        internal static List<string> GetSupportedLanguages()
        {
            return null;
        }

        internal static string GetDisplayName(object b)
        {
            return null;
        }

        internal static string GetLanguageFolder(LanguageType b)
        {
            return null;
        }

        public static string GetInstallPath()
        {
            return null;
        }

        internal static string GetTitle(object b)
        {
            return null;
        }

        public static List<Element> FindElements(List<FamilyInfo> b, object e)
        {
            return null;
        }

        public static List<Element> FilterElements(List<Element> b, List<FamilyInfo> e)
        {
            return null;
        }

        public static List<string> GetParameterNames(object b, object e)
        {
            return null;
        }

        public static List<string> GetFamilyNames(object b)
        {
            return null;
        }

        internal static List<FamilyInfo> GetSelectedObjects(object b)
        {
            return null;
        }

        /// <summary>
        /// The out value is set to null before returning because C# requires every out parameter to
        /// be assigned on each return path.
        /// </summary>
        public static string GetNameAndSuffix(object b, out string e)
        {
            e = null;
            return null;
        }

        private static bool WriteLog(object b)
        {
            return true;
        }

        private static bool WriteError(object b)
        {
            return true;
        }

        private static string GetTransliteration(object b)
        {
            return null;
        }

        private static string GetUpperCaseName(object b)
        {
            return null;
        }

        private static string GetUpperCaseFirstLetter(object b)
        {
            return null;
        }

        internal static string GetDocumentTitle(object b)
        {
            return null;
        }

        private static bool IsNull(object b)
        {
            return true;
        }

        private static bool IsFileLocked(object b)
        {
            return true;
        }

        private static bool ToBool(object b)
        {
            return true;
        }

        private static string ConvertAscName(object b)
        {
            return null;
        }

        public static List<string> GetAddinNames(object b)
        {
            return null;
        }

        public static bool IsAddinEnabled(object b)
        {
            return true;
        }

        public static bool IsPathAllowed(object b)
        {
            return true;
        }

        public static string GetButtonText(object b)
        {
            return null;
        }

        public static string GetIconPath(object b)
        {
            return null;
        }

        public static string GetTooltip(object b)
        {
            return null;
        }

        public static bool IsLicensed(object b)
        {
            return true;
        }

        internal static string GetClassName(object b)
        {
            return null;
        }

        internal static string GetCommandName(object b)
        {
            return null;
        }

        internal static string GetPanelName(object b)
        {
            return null;
        }

        internal static bool IsTabVisible(object b)
        {
            return true;
        }

        internal static bool HasIcon(object b)
        {
            return true;
        }

        internal static string GetFirstItem(object b)
        {
            return null;
        }

        internal static bool IsEnabledForDocument(object b)
        {
            return true;
        }

        internal static string GetLargeImagePath(object b)
        {
            return null;
        }

        internal static string GetSmallImagePath(object b)
        {
            return null;
        }

        internal static string GetDescription(object b)
        {
            return null;
        }

        internal static string FindInList(List<string> b)
        {
            return null;
        }

        private static string GetLocalizedName(object b, LanguageType e)
        {
            return null;
        }

        private static string BuildKey(object b)
        {
            return null;
        }

        public AddinBootstrap()
        {
        }

        /// <summary>
        /// Runs once per application domain, before the first static member access or instance
        /// creation, so the fields below are ready before any caller reads them.
        /// </summary>
        static AddinBootstrap()
        {
            // Validate throws LicenseException when no license is granted. Because it comes first,
            // no field is set in that case, the type fails to initialize, and later uses of the
            // class throw TypeInitializationException.
            LicenseManager.Validate(typeof(AddinBootstrap));
            AddinNames = new List<string>();
            AddinList = new List<SelectorItem>();
            ActiveHost = null;
            // Both flags are already true once the constructor finishes; no separate
            // initialization call is needed.
            IsInitialized = true;
            IsRegistered = true;
            ImagePaths = new Dictionary<string, string>();
            ButtonAddins = new Dictionary<string, Daltatia.An.Mc_RibbonButtonAddin>();
            // Location is the full path of the loaded add-in DLL. For example,
            // X:\Addins\Daltatia.dll gives X:\Addins.
            AssemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Continuing the example, the images folder becomes X:\Addins\Images.
            ImagesDirectory = Path.Combine((string)AssemblyDirectory, ImagesFolderName);
            ManifestPath = ResolveFilePath(AssemblyDirectory, "Localization");
            // string.Concat inserts no separator, so a VersionNumber of 24 gives "Quavevia
            // Revit24".
            VersionTag = string.Concat("Quavevia Revit", Quavevia.Revit.DB.McDocument.VersionNumber);
        }

        /// <summary>
        /// An ISelectionFilter implementation that Revit queries for each candidate during an
        /// interactive pick to decide whether it can be selected.
        /// </summary>
        [LicenseProvider(typeof(ActivationLicenseProvider))]
        internal class ElementSelectionFilter : ISelectionFilter
        {
            /// <summary>
            /// Holds the list the caller passed in, not a copy, so later changes the caller makes
            /// to that list are visible here.
            /// </summary>
            private List<FamilyInfo> families;

            public ElementSelectionFilter(List<FamilyInfo> families)
            {
                this.families = families;
            }

            /// <summary>
            /// Returning true lets the user pick any element during the selection.
            /// </summary>
            public bool AllowElement(Element b)
            {
                return true;
            }

            /// <summary>
            /// Also returns true, so every reference is accepted whatever the picked point e is.
            /// </summary>
            public bool AllowReference(Reference b, XYZ e)
            {
                return true;
            }

            static ElementSelectionFilter()
            {
                // Runs the first time the nested type is used and is independent of the outer
                // class's check, so each type must be granted its own license.
                LicenseManager.Validate(typeof(ElementSelectionFilter));
            }
        }
    }
}

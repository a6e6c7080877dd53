using Licensing2;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace DialogStrings
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    internal class FileDialogStrings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FileDialogStrings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FileDialogStrings()
        {
            LicenseManager.Validate(typeof(FileDialogStrings));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager DialogResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Daltatia.An.Dravotec(TM)_Info_Collection.Resources.String", typeof(FileDialogStrings).Assembly);
                }
                return resourceMan;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static CultureInfo GetCulture()
        {
            return resourceCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static void SetCulture(CultureInfo value)
        {
            resourceCulture = value;
        }

        internal static string Activeselection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Activeselection", resourceCulture);
            }
        }

        internal static string Buttons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Buttons", resourceCulture);
            }
        }

        internal static string Comments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Comments", resourceCulture);
            }
        }

        internal static string Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Default", resourceCulture);
            }
        }

        internal static string Export
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Export", resourceCulture);
            }
        }

        internal static string Export_to
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Export_to", resourceCulture);
            }
        }

        internal static string Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Extension", resourceCulture);
            }
        }

        internal static string Families
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Families", resourceCulture);
            }
        }

        internal static string FileDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("FileDialog", resourceCulture);
            }
        }

        internal static string Hashtag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Hashtag", resourceCulture);
            }
        }

        internal static string http
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("http", resourceCulture);
            }
        }

        internal static string Invalid_window
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Invalid window", resourceCulture);
            }
        }

        internal static string Open
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Open", resourceCulture);
            }
        }

        internal static string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Path", resourceCulture);
            }
        }

        internal static string Save
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Save", resourceCulture);
            }
        }

        internal static string Select_languages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Select_languages", resourceCulture);
            }
        }

        internal static string Select_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Select_type", resourceCulture);
            }
        }

        internal static string String1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Title", resourceCulture);
            }
        }

        internal static string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string TypeDialog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("TypeDialog", resourceCulture);
            }
        }

        internal static string W_Get_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("W_Get_type", resourceCulture);
            }
        }

        internal static string Web_browse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DialogResourceManager.GetString("Web_browse", resourceCulture);
            }
        }
    }
}

using Licensing2;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace IconLibrary
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    internal class IconResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IconResources()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static IconResources()
        {
            LicenseManager.Validate(typeof(IconResources));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager IconResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Daltatia.An.Dravotec(TM)_Info_Collection.Resources.Images", typeof(IconResources).Assembly);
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

        internal static Bitmap AnnotationImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("An", resourceCulture);
            }
        }

        internal static Icon AppConstructorLogo_128
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("AppConstructorLogo_128", resourceCulture);
            }
        }

        internal static Icon AxisMark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("AxisMark", resourceCulture);
            }
        }

        internal static Icon AxisMark_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("AxisMark_X", resourceCulture);
            }
        }

        internal static Icon Blue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Blue", resourceCulture);
            }
        }

        internal static Bitmap CornerCross
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("CC", resourceCulture);
            }
        }

        internal static Bitmap CornerGrid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("CG", resourceCulture);
            }
        }

        internal static Icon Create_Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Create_Parameters", resourceCulture);
            }
        }

        internal static Icon Create_Parameters_32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Create_Parameters_32", resourceCulture);
            }
        }

        internal static Icon EditText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("EditText", resourceCulture);
            }
        }

        internal static Icon EditText_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("EditText_X", resourceCulture);
            }
        }

        internal static Bitmap EditGrid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("EG", resourceCulture);
            }
        }

        internal static Icon Elevation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Elevation", resourceCulture);
            }
        }

        internal static Icon Elevation_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Elevation_X", resourceCulture);
            }
        }

        internal static Icon ElevationAlign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ElevationAlign", resourceCulture);
            }
        }

        internal static Icon ElevationAlign_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ElevationAlign_X", resourceCulture);
            }
        }

        internal static Icon ElevationFlip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ElevationFlip", resourceCulture);
            }
        }

        internal static Icon ElevationFlip_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ElevationFlip_X", resourceCulture);
            }
        }

        internal static Bitmap Enter_Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("Enter_Id", resourceCulture);
            }
        }

        internal static Bitmap Enter_Id_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("Enter_Id_X", resourceCulture);
            }
        }

        internal static Bitmap EditPanel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("EP", resourceCulture);
            }
        }

        internal static Icon FilterDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterDelete", resourceCulture);
            }
        }

        internal static Icon FilterDelete32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterDelete32", resourceCulture);
            }
        }

        internal static Icon FilterQuick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterQuick", resourceCulture);
            }
        }

        internal static Icon FilterQuick_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterQuick_X", resourceCulture);
            }
        }

        internal static Icon FilterQuick32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterQuick32", resourceCulture);
            }
        }

        internal static Icon FilterQuick32_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FilterQuick32_X", resourceCulture);
            }
        }

        internal static Icon FloorElevation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("FloorElevation", resourceCulture);
            }
        }

        internal static Icon Formula_Help
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Formula_Help", resourceCulture);
            }
        }

        internal static Icon Gray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Gray", resourceCulture);
            }
        }

        internal static Icon Green
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Green", resourceCulture);
            }
        }

        internal static Icon GridBubble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("GridBubble", resourceCulture);
            }
        }

        internal static Icon GridBubble_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("GridBubble_X", resourceCulture);
            }
        }

        internal static Icon Hide_Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Hide_Parameters", resourceCulture);
            }
        }

        internal static Icon Hide_Parameters_32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Hide_Parameters_32", resourceCulture);
            }
        }

        internal static Icon Hide_Parameters_32_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Hide_Parameters_32_X", resourceCulture);
            }
        }

        internal static Icon Hide_Parameters_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Hide_Parameters_X", resourceCulture);
            }
        }

        internal static Icon ID_16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID_16", resourceCulture);
            }
        }

        internal static Icon ID_32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID_32", resourceCulture);
            }
        }

        internal static Icon ID2_16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID2_16", resourceCulture);
            }
        }

        internal static Icon ID2_16_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID2_16_X", resourceCulture);
            }
        }

        internal static Icon ID2_32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID2_32", resourceCulture);
            }
        }

        internal static Icon ID2_32_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ID2_32_X", resourceCulture);
            }
        }

        internal static Icon LevelElevation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("LevelElevation", resourceCulture);
            }
        }

        internal static Icon MultiComponents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("MultiComponents", resourceCulture);
            }
        }

        internal static Icon MultiComponents_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("MultiComponents_X", resourceCulture);
            }
        }

        internal static Icon MultiComponentsUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("MultiComponentsUpdate", resourceCulture);
            }
        }

        internal static Icon MultiComponentsUpdate_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("MultiComponentsUpdate_X", resourceCulture);
            }
        }

        internal static Icon Next
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Next", resourceCulture);
            }
        }

        internal static Icon Next_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Next_X", resourceCulture);
            }
        }

        internal static Icon Orange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Orange", resourceCulture);
            }
        }

        internal static Icon ParameterSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ParameterSettings", resourceCulture);
            }
        }

        internal static Icon ParameterSettings_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ParameterSettings_X", resourceCulture);
            }
        }

        internal static Icon Previous
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Previous", resourceCulture);
            }
        }

        internal static Icon Previous_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Previous_X", resourceCulture);
            }
        }

        internal static Icon Red
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Red", resourceCulture);
            }
        }

        internal static Icon reset_text_position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("reset_text_position", resourceCulture);
            }
        }

        internal static Icon reset_text_position_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("reset_text_position_X", resourceCulture);
            }
        }

        internal static Icon Restore_dimension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Restore_dimension", resourceCulture);
            }
        }

        internal static Icon Restore_dimension_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Restore_dimension_X", resourceCulture);
            }
        }

        internal static Icon RoomMark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("RoomMark", resourceCulture);
            }
        }

        internal static Icon RoomMarkSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("RoomMarkSettings", resourceCulture);
            }
        }

        internal static Bitmap StandardDimension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("Sd", resourceCulture);
            }
        }

        internal static Icon Show_Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Show_Parameters", resourceCulture);
            }
        }

        internal static Icon Show_Parameters_32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Show_Parameters_32", resourceCulture);
            }
        }

        internal static Icon Show_Parameters_32_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Show_Parameters_32_X", resourceCulture);
            }
        }

        internal static Icon Show_Parameters_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Show_Parameters_X", resourceCulture);
            }
        }

        internal static Bitmap SheetTab
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("ST", resourceCulture);
            }
        }

        internal static Icon suffix_prefix_dimension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("suffix_prefix_dimension", resourceCulture);
            }
        }

        internal static Icon suffix_prefix_dimension_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("suffix_prefix_dimension_X", resourceCulture);
            }
        }

        internal static Icon XX_XX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("XX_XX", resourceCulture);
            }
        }

        internal static Icon Yellow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Yellow", resourceCulture);
            }
        }

        internal static Icon ZeroElevation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("ZeroElevation", resourceCulture);
            }
        }

        internal static Bitmap Красный_крестик
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)IconResourceManager.GetObject("Красный_крестик", resourceCulture);
            }
        }

        internal static Icon Логотип
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Логотип", resourceCulture);
            }
        }

        internal static Icon Нумерация
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Нумерация", resourceCulture);
            }
        }

        internal static Icon Нумерация_обнулить
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)IconResourceManager.GetObject("Нумерация_обнулить", resourceCulture);
            }
        }
    }
}

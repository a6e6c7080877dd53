using System.Globalization;

namespace Quavevia.Revit.DB
{
    public static partial class McConstant
    {
        /// <summary>
        /// The decimal separator of the system's culture, which double.Parse and ToString use.
        /// </summary>
        public static string Win_Separator => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// The decimal separator of numbers in formulas and in the host's values.
        /// </summary>
        public const string Rvt_Separator = ".";
    }
}

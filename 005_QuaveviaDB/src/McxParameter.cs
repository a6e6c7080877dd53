using System;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static class McxParameter
    {
        /// <summary>
        /// A parameter of the host itself, one that a BuiltInParameter names.
        /// </summary>
        public static bool IsSystemParameter(Parameter par) => GetBuiltInParameter(par) != BuiltInParameter.INVALID;

        public static BuiltInParameter GetBuiltInParameter(Parameter par) =>
            Enum.TryParse(par.Definition.Name, out BuiltInParameter bip) ? bip : BuiltInParameter.INVALID;

        /// <summary>
        /// The display text without its unit: "1200 mm" gives "1200".
        /// </summary>
        public static string AsValueStringUnitNo(this Parameter par) => Regex.Replace(par.AsValueString() ?? "", @"\s*[^\d\s.,-]+$", "");

        /// <summary>
        /// The display text, or the given text when the parameter has no value.
        /// </summary>
        public static string GetAsValueString(this Parameter par, string empty) => par.HasValue ? par.AsValueString() : empty;

        /// <summary>
        /// Empties a text parameter.
        /// </summary>
        public static void ClearValueX(this Parameter par) => par.Set("");

        // Key schedules are not in the host stand-in yet: the issue that writes SetCalculate's model side (6) writes these.
        public static bool IsKeySchedule(this Parameter par) => throw new NotImplementedException();

        public static Element GetKeyId(this Parameter par, string key) => throw new NotImplementedException();
    }
}

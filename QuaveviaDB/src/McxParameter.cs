using System;
using System.Linq;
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
        /// The display text, or the given text when the parameter has no value or the element has no such parameter (null).
        /// </summary>
        public static string GetAsValueString(this Parameter par, string empty) => par != null && par.HasValue ? par.AsValueString() : empty;

        /// <summary>
        /// Empties a text parameter.
        /// </summary>
        public static void ClearValueX(this Parameter par) => par.Set("");

        /// <summary>
        /// A parameter whose value is a row of a key schedule: a key schedule of its element's document keys it.
        /// </summary>
        public static bool IsKeySchedule(this Parameter par) => par.StorageType == StorageType.ElementId && GetKeySchedule(par) != null;

        /// <summary>
        /// The row of the parameter's key schedule whose key is the given text; null when no row has it.
        /// </summary>
        public static Element GetKeyId(this Parameter par, string key)
        {
            var schedule = GetKeySchedule(par);
            return schedule == null ? null : new FilteredElementCollector(schedule.Document)
                .FirstOrDefault(x => x.OwnerViewId.Equals(schedule.Id) && x.Name == key);
        }

        private static ViewSchedule GetKeySchedule(Parameter par) => par.Element?.Document == null ? null :
            new FilteredElementCollector(par.Element.Document).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>()
                .FirstOrDefault(x => x.KeyScheduleParameterName == par.Definition.Name);
    }
}

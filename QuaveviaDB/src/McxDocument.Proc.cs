using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxDocument
    {
        public static List<GlobalParameter> GetGlobalParameterElements(this Document doc) =>
            new FilteredElementCollector(doc).OfClass(typeof(GlobalParameter)).Cast<GlobalParameter>().ToList();

        public static List<SharedParameterElement> GetParametersShared(this Document doc) =>
            new FilteredElementCollector(doc).OfClass(typeof(SharedParameterElement)).Cast<SharedParameterElement>().ToList();

        public static bool IsValid(this SharedParameterElement par) => par != null && par.IsValidObject;

        /// <summary>
        /// The text a global parameter holds; "" when it holds none.
        /// </summary>
        public static string AsValueString(this GlobalParameter gp) => (gp.GetValue() as StringParameterValue)?.Value ?? "";
    }
}

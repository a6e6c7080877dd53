using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxConverter
    {
        /// <summary>
        /// Millimetres to feet, the host's internal length unit.
        /// </summary>
        public static double ToFt(double mm)
        {
            return mm / 304.8;
        }

        public static IEnumerable<ElementId> ToIds(List<Element> elements)
        {
            return elements.Select(x => x.Id);
        }
    }
}

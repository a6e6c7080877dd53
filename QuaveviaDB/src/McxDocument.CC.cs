using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxDocument
    {
        /// <summary>
        /// The points the elements of a category (its BuiltInCategory name) are placed at.
        /// </summary>
        public static List<XYZ> CatchCategory(this Document doc, string category)
        {
            return new FilteredElementCollector(doc).OfCategory((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), category))
                .WhereElementIsNotElementType().Select(x => x.Location).OfType<LocationPoint>().Select(x => x.Point).ToList();
        }
    }
}

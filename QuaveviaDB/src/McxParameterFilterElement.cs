using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxParameterFilterElement
    {
        /// <summary>
        /// The view filters of the document.
        /// </summary>
        public static List<ParameterFilterElement> GetParameterFilterElements(this Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(ParameterFilterElement)).Cast<ParameterFilterElement>().ToList();
        }

        /// <summary>
        /// The view filters of the document that apply to any of the categories.
        /// </summary>
        public static List<ParameterFilterElement> GetParameterFilterElements(this Document doc, List<BuiltInCategory> bics)
        {
            return doc.GetParameterFilterElements()
                .Where(x => x.GetCategories().Any(id => bics.Contains((BuiltInCategory)id.IntegerValue))).ToList();
        }

        /// <summary>
        /// The elements of the filter's categories in its model, each with its link instance when
        /// the filter lies in a linked model.
        /// </summary>
        public static List<McElement> GetElements(this ParameterFilterElement filter)
        {
            var doc = filter.Document;
            var bics = filter.GetCategories().Select(x => (BuiltInCategory)x.IntegerValue).ToList();
            return new FilteredElementCollector(doc).WherePasses(new ElementMulticategoryFilter(bics)).WhereElementIsNotElementType()
                .Select(x => new McElement(x, doc, doc.IsLinked)).ToList();
        }
    }
}

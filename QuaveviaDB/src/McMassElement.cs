using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A mass of the model, with the link instance that places it when it stands in a linked model.
    /// </summary>
    public class MassElement : McElement
    {
        public MassElement(Element element, RevitLinkInstance link) : base(element, link)
        {
        }
    }

    public static class McMassElement
    {
        /// <summary>
        /// The masses of the document.
        /// </summary>
        public static IEnumerable<MassElement> GetMasses(Document doc) =>
            new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Mass).Select(x => new MassElement(x, null));

        /// <summary>
        /// The masses of the models the document's loaded links place, each with its link instance.
        /// </summary>
        public static IEnumerable<MassElement> GetLinkMasses(Document doc) =>
            McDocument.RevitLinkInstances.Get(doc).Where(x => x.GetLinkDocument() != null)
                .SelectMany(x => new FilteredElementCollector(x.GetLinkDocument()).OfCategory(BuiltInCategory.OST_Mass).Select(y => new MassElement(y, x)));
    }

    public static class McLevel
    {
        /// <summary>
        /// The levels of the document, the lowest first.
        /// </summary>
        public static IEnumerable<Level> GetSortedLevels_Elevation(Document doc) =>
            new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => x.Elevation);
    }
}

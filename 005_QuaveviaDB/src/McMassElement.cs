using System.Collections.Generic;
using System.Linq;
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
        public static IEnumerable<MassElement> GetMasses(Document doc) => Masses(doc).Select(x => new MassElement(x, null));

        /// <summary>
        /// The masses of the loaded linked models, each with its link instance.
        /// </summary>
        public static IEnumerable<MassElement> GetLinkMasses(Document doc) =>
            McDocument.RevitLinkInstances.Get(doc).Where(x => x.GetLinkDocument() != null)
                .SelectMany(link => Masses(link.GetLinkDocument()).Select(x => new MassElement(x, link)));

        private static IEnumerable<Element> Masses(Document doc) =>
            new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Mass).WhereElementIsNotElementType();
    }

    public static class McLevel
    {
        public static IEnumerable<Level> GetSortedLevels_Elevation(Document doc) =>
            new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => x.Elevation);
    }
}

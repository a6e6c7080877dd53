using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// Collects the elements (or the element types) of the categories from the active document, or
    /// from the models linked into it.
    /// </summary>
    public class McFilteredElementCollector
    {
        private readonly bool isElementType;
        private readonly bool isLink;
        private readonly List<BuiltInCategory> bics;

        public McFilteredElementCollector(bool isElementType, bool isLink, List<BuiltInCategory> bics)
        {
            this.isElementType = isElementType;
            this.isLink = isLink;
            this.bics = bics;
        }

        public IEnumerable<McElement> GetElements()
        {
            var doc = McDocument.ActiveDocument;
            var sources = isLink
                ? McDocument.RevitLinkInstances.Get(doc).Where(x => x.GetLinkDocument() != null).Select(x => (link: x, doc: x.GetLinkDocument()))
                : new[] { (link: (RevitLinkInstance)null, doc) };
            return sources.SelectMany(s => new FilteredElementCollector(s.doc).WherePasses(new ElementMulticategoryFilter(bics))
                .Where(x => x is ElementType == isElementType).Select(x => new McElement(x, s.link))).ToList();
        }
    }
}

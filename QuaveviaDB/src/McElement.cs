using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// An element with the document it stands in; for an element of a linked model, also the link
    /// instance that places that model in the host.
    /// </summary>
    public partial class McElement
    {
        public McElement(Element element, Document doc, bool isLink)
        {
            Element = element;
            Doc = doc;
            if (isLink)
                Instance = doc.Application.Documents.Where(d => !d.IsLinked)
                    .SelectMany(d => new FilteredElementCollector(d).OfClass(typeof(RevitLinkInstance)))
                    .Cast<RevitLinkInstance>()
                    .FirstOrDefault(x => x.GetLinkDocument() == doc);
        }

        public Element Element { get; }

        public Document Doc { get; }

        public RevitLinkInstance Instance { get; }
    }
}

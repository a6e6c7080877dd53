using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public partial class McElement
    {
        /// <summary>
        /// An element of the host (linkElement null) or of the model that the link instance places.
        /// </summary>
        public McElement(Element element, RevitLinkInstance linkElement)
        {
            Element = element;
            Instance = linkElement;
            Doc = linkElement != null ? linkElement.GetLinkDocument() : element.Document;
        }

        /// <summary>
        /// The link instance of a linked element; null for a host element.
        /// </summary>
        public RevitLinkInstance LinkElement => Instance;

        public BuiltInCategory BuiltInCategory => McxElement.BuiltCategory(Element);
    }
}

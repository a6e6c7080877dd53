using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// An element found in a linked model, with that model's document.
    /// </summary>
    public class McLinkedElement
    {
        public McLinkedElement(Element linkedElement, Document doc)
        {
            LinkedElement = linkedElement;
            Doc = doc;
        }

        public Element LinkedElement { get; }

        public Document Doc { get; }
    }
}

using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static class McxElementType
    {
        /// <summary>
        /// The type of the element, or null for an element without one.
        /// </summary>
        public static ElementType GetTypeElement(Element el) => el?.Document?.GetElement(el.GetTypeId()) as ElementType;

        public static bool IsValidType(McElement el) => McxElement.IsValid(el) && GetTypeElement(el.Element) != null;
    }
}

using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxReference
    {
        /// <summary>
        /// The element a reference of the active document points at, with its link instance when
        /// it lies in a linked model.
        /// </summary>
        public static McElement ToMc(Reference reference)
        {
            var el = McDocument.ActiveDocument.GetElement(reference.ElementId);
            if (reference.LinkedElementId == ElementId.InvalidElementId)
                return new McElement(el, null);
            var link = (RevitLinkInstance)el;
            return new McElement(link.GetLinkDocument().GetElement(reference.LinkedElementId), link);
        }

        /// <summary>
        /// Tells references apart: the same element picked twice gives the same text.
        /// </summary>
        public static string UniqueId(Reference reference)
        {
            return reference.ElementId + ":" + reference.LinkedElementId;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxElement
    {
        public static List<Element> ToElements(List<ElementId> ids, Document doc)
        {
            return ids.Select(doc.GetElement).Where(x => x != null).ToList();
        }

        /// <summary>
        /// The built-in category of the element; INVALID for an element with no category.
        /// </summary>
        public static BuiltInCategory BuiltCategory(this Element el)
        {
            return el.Category == null ? BuiltInCategory.INVALID : (BuiltInCategory)el.Category.Id.IntegerValue;
        }

        /// <summary>
        /// True while the element is still in its model.
        /// </summary>
        public static bool IsValid(McElement el)
        {
            return el != null && el.Element != null && el.Element.IsValidObject;
        }

        /// <summary>
        /// The name of the element's level; "" for an element on no level.
        /// </summary>
        public static string GetLevelName(this Element el)
        {
            return el.Document.GetElement(el.LevelId)?.Name ?? "";
        }
    }
}

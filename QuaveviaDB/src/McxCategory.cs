using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxCategory
    {
        public static Category ToCategory(this BuiltInCategory bic)
        {
            return Category.GetCategory(McDocument.ActiveDocument, bic);
        }
    }
}

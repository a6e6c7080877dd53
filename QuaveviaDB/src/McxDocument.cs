using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxDocument
    {
        /// <summary>
        /// Tells documents apart: its file, or its title for a model with no file.
        /// </summary>
        public static string UniqueId(Document doc)
        {
            return doc.PathName != "" ? doc.PathName : doc.Title;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// The document the user works in, taken from the running host that the plug-in is handed.
    /// </summary>
    public static partial class McDocument
    {
        public static UIApplication UIApplication { get; set; }

        public static UIDocument ActiveUIDocument => UIApplication.ActiveUIDocument;

        public static Document ActiveDocument => ActiveUIDocument.Document;

        public static class RevitLinkInstances
        {
            /// <summary>
            /// The link instances placed in the document.
            /// </summary>
            public static List<RevitLinkInstance> Get(Document doc)
            {
                return new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>().ToList();
            }
        }
    }
}

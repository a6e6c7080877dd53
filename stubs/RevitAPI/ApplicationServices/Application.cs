// Stand-in for the host's Application (RevitAPI): the running host, holding its open documents.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public List<Document> Documents { get; } = new List<Document>();

        /// <summary>Opens a JSON model file and the models its links point at.</summary>
        public Document OpenDocumentFile(string modelPathName) => Document.Open(this, modelPathName, false);
    }
}

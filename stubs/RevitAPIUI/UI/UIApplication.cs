// Stand-in for the host's UIApplication and UIDocument (RevitAPIUI): the running host and its active document,
// with its selection and view.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(ApplicationServices.Application application) { Application = application; }
        public ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
        public Selection.Selection Selection => new Selection.Selection(Document);
        public View ActiveView => Document.ActiveView;

        /// <summary>The stand-in draws nothing, so there is no view to refresh.</summary>
        public void RefreshActiveView() { }
    }
}

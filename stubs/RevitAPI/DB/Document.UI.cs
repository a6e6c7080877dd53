// Stand-in for the host's Document (RevitAPI): its active view and the element a reference points at.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private View activeView;

        /// <summary>The first view of the model, or an empty one where the model has none.</summary>
        public View ActiveView => activeView ?? (activeView = Elements.OfType<View>().FirstOrDefault() ?? new View { Name = "{3D}" });

        public Element GetElement(Reference reference) => GetElement(reference.ElementId);
    }
}

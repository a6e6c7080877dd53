// Stand-in for the host's selection filter interface (RevitAPIUI, Autodesk.Revit.UI.Selection).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }
}

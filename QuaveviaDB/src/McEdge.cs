using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// An edge the user picked.
    /// </summary>
    public class McEdge
    {
        public McEdge(Reference reference)
        {
            Reference = reference;
        }

        public Reference Reference { get; }
    }
}

// Stand-in for the host's RevitLinkInstance (RevitAPI): a linked model placed in the host.
namespace Autodesk.Revit.DB
{
    public partial class RevitLinkInstance : Element
    {
        internal Document LinkDocument;

        /// <summary>The linked model, or null when the link is not loaded.</summary>
        public Document GetLinkDocument() => LinkDocument;
    }
}

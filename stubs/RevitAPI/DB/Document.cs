// Stand-in for the host's Document (RevitAPI): a model the add-ins work on.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public string Title { get; set; }
    }
}

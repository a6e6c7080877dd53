// Stand-in for the host's Transaction (RevitAPI): the forms the UI helpers start it in.
namespace Autodesk.Revit.DB
{
    public partial class Transaction
    {
        public Transaction(Document document) : this(document, null) { }

        public void Start(string name) { Start(); }

        public bool HasStarted() => started;
    }
}

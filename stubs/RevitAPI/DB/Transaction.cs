// Stand-in for the host's Transaction (RevitAPI): the changes to a document between Start and Commit;
// disposed uncommitted, it rolls them back.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Transaction : IDisposable
    {
        readonly Document document;
        bool started;

        public Transaction(Document document, string name)
        {
            this.document = document;
        }

        public void Start()
        {
            if (document.IsModifiable)
                throw new InvalidOperationException("A transaction is already open in the document.");
            document.Saved = document.Elements.ToList();
            started = true;
        }

        public void Commit()
        {
            document.Saved = null;
            started = false;
        }

        public void RollBack()
        {
            document.Elements = document.Saved;
            Commit();
        }

        public void Dispose()
        {
            if (started)
                RollBack();
        }
    }
}

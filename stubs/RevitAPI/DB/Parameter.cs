// Stand-in for the host's Parameter (RevitAPI): a named value of an element, as the model file gives it.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        string value;

        internal Parameter(Definition definition, StorageType storageType, string value)
        {
            Definition = definition;
            StorageType = storageType;
            this.value = value;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }

        public string AsString() => StorageType == StorageType.String ? value : null;
        public string AsValueString() => value;
    }
}

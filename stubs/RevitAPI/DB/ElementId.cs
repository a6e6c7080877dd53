// Stand-in for the host's ElementId (RevitAPI): the number of an element in its document.
namespace Autodesk.Revit.DB
{
    public partial class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }
}

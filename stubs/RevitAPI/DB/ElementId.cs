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

        /// <summary>Two ids are equal when they hold the same number, as the host compares them.</summary>
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }
}

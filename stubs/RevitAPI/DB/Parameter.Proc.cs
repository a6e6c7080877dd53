// Stand-in for the host's Parameter (RevitAPI): the members the formula engine (QuaveviaProc) reads and writes.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        public bool HasValue => value != null;
        public bool IsReadOnly { get; internal set; }

        public int AsInteger() => StorageType == StorageType.Integer ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
        public ElementId AsElementId() => StorageType == StorageType.ElementId ? new ElementId(int.Parse(value, CultureInfo.InvariantCulture)) : ElementId.InvalidElementId;

        public bool Set(string text) => Write(StorageType.String, text);
        public bool Set(double number) => Write(StorageType.Double, number.ToString("R", CultureInfo.InvariantCulture));
        public bool Set(int number) => Write(StorageType.Integer, number.ToString(CultureInfo.InvariantCulture));
        public bool Set(ElementId id) => Write(StorageType.ElementId, id.ToString());

        /// <summary>The stand-in shows values without units, so the display text is the value.</summary>
        public bool SetValueString(string text) => Write(StorageType, text);

        bool Write(StorageType type, string text)
        {
            if (IsReadOnly || type != StorageType) return false;
            value = text;
            return true;
        }
    }
}

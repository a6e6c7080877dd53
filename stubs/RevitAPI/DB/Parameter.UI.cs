// Stand-in for the host's Parameter (RevitAPI): a number as the model file gives it.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        public double AsDouble() => StorageType == StorageType.Double ? double.Parse(value, CultureInfo.InvariantCulture) : 0;
    }
}

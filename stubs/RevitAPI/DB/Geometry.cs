// Stand-in for the host's geometry kernel (RevitAPI): plain shapes computed from their input.
namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
    }

    public class Line : Curve
    {
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public class Reference
    {
    }
}

// Stand-in for the host's element location (RevitAPI): the point an element is placed at, when it has one.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Location Location { get; internal set; }
    }

    public class Location
    {
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; }
    }
}

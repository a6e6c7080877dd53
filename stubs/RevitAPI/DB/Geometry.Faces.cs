// Stand-in for the host's geometry objects (RevitAPI): transforms, planes and the geometry of an element, the
// shapes its model file gives it (Geometry.Solids.cs has the solids and faces).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract partial class GeometryObject
    {
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects;
        internal GeometryElement(IEnumerable<GeometryObject> objects) { this.objects = objects.ToList(); }
        public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GeometryInstance : GeometryObject
    {
        public GeometryInstance(Transform transform) { Transform = transform; }
        public Transform Transform { get; }
    }

    public partial class Options
    {
        public bool IncludeNonVisibleObjects { get; set; }
    }

    public partial class Transform
    {
        public Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ) { Origin = origin; BasisX = basisX; BasisY = basisY; BasisZ = basisZ; }
        public XYZ Origin { get; }
        public XYZ BasisX { get; }
        public XYZ BasisY { get; }
        public XYZ BasisZ { get; }

        public XYZ OfVector(XYZ v) => new XYZ(
            BasisX.X * v.X + BasisY.X * v.Y + BasisZ.X * v.Z,
            BasisX.Y * v.X + BasisY.Y * v.Y + BasisZ.Y * v.Z,
            BasisX.Z * v.X + BasisY.Z * v.Y + BasisZ.Z * v.Z);

        public XYZ OfPoint(XYZ p)
        {
            var v = OfVector(p);
            return new XYZ(v.X + Origin.X, v.Y + Origin.Y, v.Z + Origin.Z);
        }
    }

    public class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }
        public XYZ Normal { get; }
        public XYZ Origin { get; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
    }

    public partial class Element
    {
        /// <summary>The element's shapes; those that are not visible (void forms) only when the options ask for them.</summary>
        public GeometryElement get_Geometry(Options options) =>
            new GeometryElement(Shapes.Where(x => options.IncludeNonVisibleObjects || x.Visibility == Visibility.Visible));

        /// <summary>No reference reaches a face or an edge of a model that holds no geometry.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => null;
    }
}

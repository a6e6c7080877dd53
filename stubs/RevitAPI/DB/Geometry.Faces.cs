// Stand-in for the host's geometry objects (RevitAPI): faces, solids, transforms, planes and the geometry of an
// element. A model file holds no geometry, so an element's geometry is empty.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        public IEnumerator<GeometryObject> GetEnumerator() => Enumerable.Empty<GeometryObject>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GeometryInstance : GeometryObject
    {
        public GeometryInstance(Transform transform) { Transform = transform; }
        public Transform Transform { get; }
    }

    public partial class Options
    {
    }

    public abstract class Face : GeometryObject
    {
        public double Area { get; protected set; }
        internal abstract Face Transformed(Transform transform);
    }

    public class PlanarFace : Face
    {
        public PlanarFace(XYZ origin, XYZ faceNormal, double area) { Origin = origin; FaceNormal = faceNormal; Area = area; }
        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }
        internal override Face Transformed(Transform transform) => new PlanarFace(transform.OfPoint(Origin), transform.OfVector(FaceNormal), Area);
    }

    public partial class Solid : GeometryObject
    {
        public Solid(IEnumerable<Face> faces) { Faces = faces.ToList(); }
        public IList<Face> Faces { get; }
    }

    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform) => new Solid(solid.Faces.Select(f => f.Transformed(transform)));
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
        public GeometryElement get_Geometry(Options options) => new GeometryElement();

        /// <summary>No reference reaches a face or an edge of a model that holds no geometry.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => null;
    }
}

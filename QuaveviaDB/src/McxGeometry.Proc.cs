using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

// Geometry helpers the formula engine calls: points, curves, loops, faces and solids built from one another
// through the host's geometry, and the questions whether they meet.
namespace Quavevia.Revit.DB
{
    /// <summary>How TransformZ reads its height: Absolute and Max set it, Relative and Base add it.</summary>
    public enum ZType { Absolute, Relative, Max, Base }

    public enum MoveType { Vector }

    public enum ScaleType { TotalScale }

    public enum GeometryVisibility { Visible, Void }

    public static partial class McxOutline
    {
        public static bool IsIntersectOrContains(Outline o1, Outline o2)
        {
            return o1.MinimumPoint.X <= o2.MaximumPoint.X && o2.MinimumPoint.X <= o1.MaximumPoint.X
                && o1.MinimumPoint.Y <= o2.MaximumPoint.Y && o2.MinimumPoint.Y <= o1.MaximumPoint.Y
                && o1.MinimumPoint.Z <= o2.MaximumPoint.Z && o2.MinimumPoint.Z <= o1.MaximumPoint.Z;
        }

        public static Outline ToOutline(BoundingBoxXYZ bbox) => new Outline(bbox.Min, bbox.Max);

        public static BoundingBoxXYZ GetBoundingBoxXYZ(Solid solid) => solid.GetBoundingBox();
    }

    public static partial class McxBoundingBox
    {
        public static BoundingBoxXYZ GetBoundingBoxXYZ(McElement el) => el.GetBoundingBoxXYZ();

        public static BoundingBoxXYZ GetBoundingBoxXYZ(IList<XYZ> p) =>
            new BoundingBoxXYZ { Min = new XYZ(p.Min(x => x.X), p.Min(x => x.Y), p.Min(x => x.Z)), Max = new XYZ(p.Max(x => x.X), p.Max(x => x.Y), p.Max(x => x.Z)) };

        public static XYZ MidPoint(this BoundingBoxXYZ bbox) =>
            new XYZ((bbox.Min.X + bbox.Max.X) / 2, (bbox.Min.Y + bbox.Max.Y) / 2, (bbox.Min.Z + bbox.Max.Z) / 2);

        /// <summary>
        /// The outline of the box's bottom, anticlockwise seen from above.
        /// </summary>
        public static CurveLoop CurveLoop(this BoundingBoxXYZ bbox) => McxCurveLoop.Polygon(bbox.Min, new XYZ(bbox.Max.X, bbox.Min.Y, bbox.Min.Z),
            new XYZ(bbox.Max.X, bbox.Max.Y, bbox.Min.Z), new XYZ(bbox.Min.X, bbox.Max.Y, bbox.Min.Z));
    }

    public static partial class McxTransform
    {
        public static XYZ TransformZ(this XYZ pt, ZType type, double z) =>
            new XYZ(pt.X, pt.Y, type == ZType.Absolute || type == ZType.Max ? z : pt.Z + z);
    }

    public static partial class McxIntersecting
    {
        /// <summary>
        /// Solids meet when an edge of one meets the other, touching included.
        /// </summary>
        public static bool IsIntersecting(Solid s1, Solid s2) =>
            s1.Edges.Any(x => IsIntersecting(s2, x.AsCurve())) || s2.Edges.Any(x => IsIntersecting(s1, x.AsCurve()));

        public static bool IsIntersecting(Solid solid, Curve curve) =>
            solid.IntersectWithCurve(curve, new SolidCurveIntersectionOptions()).SegmentCount > 0;

        /// <summary>
        /// The points where the curves meet; none when they do not.
        /// </summary>
        public static List<XYZ> IntersectWith(Curve c1, Curve c2) =>
            c1.Intersect(c2, out IntersectionResultArray results) == SetComparisonResult.Disjoint ? new List<XYZ>() : results.Select(x => x.XYZPoint).ToList();
    }

    public static partial class McxXYZ
    {
        /// <summary>
        /// The point lies in the solid, or less than a millimetre below it.
        /// </summary>
        public static bool InSolid(XYZ pt, Solid solid) => McxIntersecting.IsIntersecting(solid, Line.CreateBound(pt, pt + XYZ.BasisZ * McxConverter.ToFt(1)));

        /// <summary>
        /// A cube of the given side around the point.
        /// </summary>
        public static Solid ToSolid(this XYZ pt, double size) => (pt - XYZ.BasisZ * (size / 2)).ToCurveloopXY(size).ToSolid(size, XYZ.BasisZ);

        public static Line ToLine(this XYZ start, XYZ end) => Line.CreateBound(start, end);

        public static Line ToLine(this XYZ start, XYZ direction, double length) => Line.CreateBound(start, start + direction.Normalize() * length);

        /// <summary>
        /// A square of the given side around the point, in the plane of the normal, anticlockwise about it.
        /// </summary>
        public static CurveLoop ToCurveLoop(this XYZ pt, XYZ normal, double size)
        {
            var u = (System.Math.Abs(normal.Normalize().Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisY).CrossProduct(normal).Normalize() * (size / 2);
            var w = normal.Normalize().CrossProduct(u);
            return McxCurveLoop.Polygon(pt - u - w, pt + u - w, pt + u + w, pt - u + w);
        }

        public static CurveLoop ToCurveloopXY(this XYZ pt, double size) => pt.ToCurveLoop(XYZ.BasisZ, size);
    }

    public static partial class McxCurve
    {
        public static bool IsValid(this Curve curve) => curve != null;
        public static XYZ StartPoint(this Curve curve) => curve.GetEndPoint(0);
        public static XYZ EndPoint(this Curve curve) => curve.GetEndPoint(1);
        public static XYZ MidPoint(this Curve curve) => curve.Evaluate(0.5, true);

        /// <summary>
        /// The straight line between the curve's ends.
        /// </summary>
        public static Line ToLine(this Curve curve) => curve as Line ?? Line.CreateBound(curve.StartPoint(), curve.EndPoint());

        /// <summary>
        /// The line lengthened by the offset at each end (shortened for a negative one).
        /// </summary>
        public static Curve Offset(this Line line, double offset) =>
            Line.CreateBound(line.StartPoint() - line.Direction * offset, line.EndPoint() + line.Direction * offset);

        /// <summary>
        /// The curve moved upright: Absolute puts its start at the height, Max its highest end, Relative and Base move it by the height.
        /// </summary>
        public static Curve TransformZ(this Curve curve, ZType type, double z)
        {
            double dz = type == ZType.Absolute ? z - curve.StartPoint().Z : type == ZType.Max ? z - System.Math.Max(curve.StartPoint().Z, curve.EndPoint().Z) : z;
            return curve.CreateTransformed(Transform.CreateTranslation(new XYZ(0, 0, dz)));
        }

        /// <summary>
        /// The outline of a strip of the given width along the curve, seen from above (the curve must not be vertical).
        /// </summary>
        public static CurveLoop ToCurveloop(this Curve curve, double width)
        {
            Curve right = curve.CreateOffset(width / 2, XYZ.BasisZ), left = curve.CreateOffset(-width / 2, XYZ.BasisZ);
            return Autodesk.Revit.DB.CurveLoop.Create(new List<Curve> { right, Line.CreateBound(right.EndPoint(), left.EndPoint()),
                left.CreateReversed(), Line.CreateBound(left.StartPoint(), right.StartPoint()) });
        }

        public static bool IsVertical(this Curve curve) =>
            new XYZ(curve.EndPoint().X - curve.StartPoint().X, curve.EndPoint().Y - curve.StartPoint().Y, 0).GetLength() < 1e-9;

        public static BoundingBoxXYZ GetBoundingBoxXYZ(this Curve curve) => McxBoundingBox.GetBoundingBoxXYZ(curve.Tessellate());

        /// <summary>
        /// A generic model of the active document drawn by the curve.
        /// </summary>
        public static Element ToCurveElement(this Curve curve, bool useTransaction) => McxSolid.ToDirectShape(curve, useTransaction);

        public static XYZ ProjectXYZ(Curve curve, XYZ pt) => curve.Project(pt)?.XYZPoint;

        /// <summary>
        /// Tells shapes apart: the same object gives the same text.
        /// </summary>
        public static string UniqueId(Curve curve) => RuntimeHelpers.GetHashCode(curve).ToString();
    }

    public static partial class McxCurveLoop
    {
        /// <summary>
        /// The loop grown outwards by the offset (shrunk for a negative one).
        /// </summary>
        public static CurveLoop Offset(this CurveLoop loop, double offset) => Autodesk.Revit.DB.CurveLoop.CreateViaOffset(loop, offset, loop.GetPlane().Normal);

        public static CurveLoop Transform(this CurveLoop loop, MoveType type, double z) =>
            Autodesk.Revit.DB.CurveLoop.CreateViaTransform(loop, Autodesk.Revit.DB.Transform.CreateTranslation(new XYZ(0, 0, z)));

        /// <summary>
        /// A slab a millimetre thick on the loop, as a face is made a solid.
        /// </summary>
        public static Solid ToSolid(this CurveLoop loop) => loop.ToSolid(McxConverter.ToFt(1));

        /// <summary>
        /// The loop extruded by the height along its normal (the side it runs anticlockwise about); a negative height extrudes the other way.
        /// </summary>
        public static Solid ToSolid(this CurveLoop loop, double height) => loop.ToSolid(height, loop.GetPlane().Normal);

        public static Solid ToSolid(this CurveLoop loop, double height, XYZ direction) =>
            GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { loop }, direction, height);

        public static string UniqueId(CurveLoop loop) => RuntimeHelpers.GetHashCode(loop).ToString();

        internal static CurveLoop Polygon(params XYZ[] p) =>
            Autodesk.Revit.DB.CurveLoop.Create(p.Select((x, i) => (Curve)Line.CreateBound(x, p[(i + 1) % p.Length])).ToList());
    }

    public static partial class McxFace
    {
        public static CurveLoop CurveloopBase(this Face face) => face.GetEdgesAsCurveLoops()[0];
        public static string UniqueId(Face face) => RuntimeHelpers.GetHashCode(face).ToString();
    }

    public static partial class McxSolid
    {
        public static bool IsValid(this Solid solid) => solid != null && solid.Faces.Count > 0;
        public static BoundingBoxXYZ GetBoundingBoxXYZ(this Solid solid) => McxOutline.GetBoundingBoxXYZ(solid);

        /// <summary>
        /// The faces that look up (Top), down (Bottom) or sideways (Side, curved faces too).
        /// </summary>
        public static IList<Face> GetFaces(this Solid solid, SubfaceType type) => solid.Faces.Where(x =>
            (x is PlanarFace p && p.FaceNormal.Z > 1e-9 ? SubfaceType.Top : x is PlanarFace q && q.FaceNormal.Z < -1e-9 ? SubfaceType.Bottom : SubfaceType.Side) == type).ToList();

        public static Solid TransformZ(this Solid solid, double z) => SolidUtils.CreateTransformed(solid, Autodesk.Revit.DB.Transform.CreateTranslation(new XYZ(0, 0, z)));

        /// <summary>
        /// The solid scaled by the factor about the middle of its box.
        /// </summary>
        public static Solid ScaleBy(this Solid solid, ScaleType type, double factor)
        {
            var c = solid.GetBoundingBoxXYZ().MidPoint();
            return SolidUtils.CreateTransformed(solid, Autodesk.Revit.DB.Transform.CreateTranslation(c)
                .Multiply(Autodesk.Revit.DB.Transform.Identity.ScaleBasis(factor)).Multiply(Autodesk.Revit.DB.Transform.CreateTranslation(-c)));
        }

        /// <summary>
        /// A generic model of the active document made of the solid.
        /// </summary>
        public static Element ToGenericModel(this Solid solid, bool useTransaction) => ToDirectShape(solid, useTransaction);

        /// <summary>
        /// The solids joined into one; null for none.
        /// </summary>
        public static Solid Union(this List<Solid> solids) =>
            solids.Skip(1).Aggregate(solids.FirstOrDefault(), (a, b) => BooleanOperationsUtils.ExecuteBooleanOperation(a, b, BooleanOperationsType.Union));

        public static string UniqueId(Solid solid) => RuntimeHelpers.GetHashCode(solid).ToString();

        internal static Element ToDirectShape(GeometryObject shape, bool useTransaction)
        {
            var doc = McDocument.ActiveDocument;
            using (var t = new Transaction(doc, "DirectShape"))
            {
                if (useTransaction) t.Start();
                var ds = DirectShape.CreateElement(doc, new ElementId((int)BuiltInCategory.OST_GenericModel));
                ds.SetShape(new List<GeometryObject> { shape });
                if (useTransaction) t.Commit();
                return ds;
            }
        }
    }

    public static partial class McxEdge
    {
        public static string UniqueId(Edge edge) => RuntimeHelpers.GetHashCode(edge).ToString();
    }
}

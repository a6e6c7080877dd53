using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

// Geometry helpers the formula engine (003) calls. Where they need the shape of a solid, curve or face,
// the host stand-in does not compute it yet: those throw until issue 7 writes them.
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

        public static BoundingBoxXYZ GetBoundingBoxXYZ(Solid solid) => throw new NotImplementedException();
    }

    public static partial class McxBoundingBox
    {
        public static BoundingBoxXYZ GetBoundingBoxXYZ(McElement el) => el.GetBoundingBoxXYZ();

        public static XYZ MidPoint(this BoundingBoxXYZ bbox) =>
            new XYZ((bbox.Min.X + bbox.Max.X) / 2, (bbox.Min.Y + bbox.Max.Y) / 2, (bbox.Min.Z + bbox.Max.Z) / 2);

        public static CurveLoop CurveLoop(this BoundingBoxXYZ bbox) => throw new NotImplementedException();
    }

    public static partial class McxTransform
    {
        public static XYZ TransformZ(this XYZ pt, ZType type, double z) =>
            new XYZ(pt.X, pt.Y, type == ZType.Absolute || type == ZType.Max ? z : pt.Z + z);
    }

    public static partial class McxIntersecting
    {
        public static bool IsIntersecting(Solid s1, Solid s2) => throw new NotImplementedException();
        public static bool IsIntersecting(Solid solid, Curve curve) => throw new NotImplementedException();
        public static List<XYZ> IntersectWith(Curve c1, Curve c2) => throw new NotImplementedException();
    }

    public static partial class McxXYZ
    {
        public static bool InSolid(XYZ pt, Solid solid) => throw new NotImplementedException();
        public static Solid ToSolid(this XYZ pt, double size) => throw new NotImplementedException();
        public static Line ToLine(this XYZ start, XYZ end) => throw new NotImplementedException();
        public static Line ToLine(this XYZ start, XYZ direction, double length) => throw new NotImplementedException();
        public static CurveLoop ToCurveLoop(this XYZ pt, XYZ normal, double size) => throw new NotImplementedException();
        public static CurveLoop ToCurveloopXY(this XYZ pt, double size) => throw new NotImplementedException();
    }

    public static partial class McxCurve
    {
        public static bool IsValid(this Curve curve) => curve != null;
        public static XYZ StartPoint(this Curve curve) => throw new NotImplementedException();
        public static XYZ EndPoint(this Curve curve) => throw new NotImplementedException();
        public static XYZ MidPoint(this Curve curve) => throw new NotImplementedException();
        public static Line ToLine(this Curve curve) => throw new NotImplementedException();
        public static Curve Offset(this Line line, double offset) => throw new NotImplementedException();
        public static Curve TransformZ(this Curve curve, ZType type, double z) => throw new NotImplementedException();
        public static CurveLoop ToCurveloop(this Curve curve, double width) => throw new NotImplementedException();
        public static bool IsVertical(this Curve curve) => throw new NotImplementedException();
        public static BoundingBoxXYZ GetBoundingBoxXYZ(this Curve curve) => throw new NotImplementedException();
        public static Element ToCurveElement(this Curve curve, bool useTransaction) => throw new NotImplementedException();
        public static XYZ ProjectXYZ(Curve curve, XYZ pt) => throw new NotImplementedException();
        public static string UniqueId(Curve curve) => throw new NotImplementedException();
    }

    public static partial class McxCurveLoop
    {
        public static CurveLoop Offset(this CurveLoop loop, double offset) => throw new NotImplementedException();
        public static CurveLoop Transform(this CurveLoop loop, MoveType type, double z) => throw new NotImplementedException();
        public static Solid ToSolid(this CurveLoop loop) => throw new NotImplementedException();
        public static Solid ToSolid(this CurveLoop loop, double height) => throw new NotImplementedException();
        public static Solid ToSolid(this CurveLoop loop, double height, XYZ direction) => throw new NotImplementedException();
        public static string UniqueId(CurveLoop loop) => throw new NotImplementedException();
    }

    public static partial class McxFace
    {
        public static CurveLoop CurveloopBase(this Face face) => throw new NotImplementedException();
        public static string UniqueId(Face face) => throw new NotImplementedException();
    }

    public static partial class McxSolid
    {
        public static bool IsValid(this Solid solid) => solid != null && solid.Faces.Count > 0;
        public static BoundingBoxXYZ GetBoundingBoxXYZ(this Solid solid) => McxOutline.GetBoundingBoxXYZ(solid);
        public static IList<Face> GetFaces(this Solid solid, SubfaceType type) => throw new NotImplementedException();
        public static Solid TransformZ(this Solid solid, double z) => throw new NotImplementedException();
        public static Solid ScaleBy(this Solid solid, ScaleType type, double factor) => throw new NotImplementedException();
        public static Element ToGenericModel(this Solid solid, bool useTransaction) => throw new NotImplementedException();
        public static Solid Union(this List<Solid> solids) => throw new NotImplementedException();
        public static string UniqueId(Solid solid) => throw new NotImplementedException();
    }

    public static partial class McxEdge
    {
        public static string UniqueId(Edge edge) => throw new NotImplementedException();
    }
}

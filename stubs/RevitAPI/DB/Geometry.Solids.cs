// Stand-in for the host's solids (RevitAPI): a solid is the extrusion of a profile (closed loops, the later
// ones holes) along a vector, or a union of such; its faces (planar, an arc's side as its chords), edges and box
// are computed from them. A union keeps its parts side by side, so its volume counts twice where they overlap.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum Visibility { Visible, Invisible }

    public abstract partial class GeometryObject
    {
        public Visibility Visibility { get; internal set; }
    }

    public abstract class Face : GeometryObject
    {
        internal Extrusion Part;
        internal IList<CurveLoop> Loops;
        public double Area { get; internal set; }
        public IList<CurveLoop> GetEdgesAsCurveLoops() => Loops.ToList();
    }

    public class PlanarFace : Face
    {
        public XYZ Origin => Loops[0].Points[0];
        public XYZ FaceNormal { get; internal set; }
    }

    public class Edge : GeometryObject
    {
        private readonly Curve curve;
        internal Edge(Curve curve) { this.curve = curve; }
        public Curve AsCurve() => curve;
    }

    public partial class Solid : GeometryObject
    {
        internal List<Extrusion> Parts;

        /// <summary>The solid the faces bound, as the extrusions they come from.</summary>
        public Solid(IEnumerable<Face> faces)
        {
            Faces = faces.ToList();
            Parts = Faces.Select(f => f.Part).Where(p => p != null).Distinct().ToList();
        }

        internal Solid(IEnumerable<Extrusion> parts) : this(parts.SelectMany(p => p.Faces()))
        {
        }

        public IList<Face> Faces { get; }
        public IList<Edge> Edges => Parts.SelectMany(p => p.Edges()).ToList();

        /// <summary>The box of the solid; the stand-in gives it in model coordinates.</summary>
        public BoundingBoxXYZ GetBoundingBox()
        {
            var p = Parts.SelectMany(x => x.Profile.SelectMany(l => l.Points).SelectMany(y => new[] { y, y + x.Vector })).ToList();
            return new BoundingBoxXYZ { Min = new XYZ(p.Min(x => x.X), p.Min(x => x.Y), p.Min(x => x.Z)), Max = new XYZ(p.Max(x => x.X), p.Max(x => x.Y), p.Max(x => x.Z)) };
        }

        /// <summary>The pieces of the curve (its chords for an arc) that meet the solid, touching included.</summary>
        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options) =>
            new SolidCurveIntersection(Geometry.Segments(curve.Tessellate()).Where(s => Parts.Any(p => p.Meets(s.Item1, s.Item2)))
                .Select(s => (Curve)Line.CreateBound(s.Item1, s.Item2)).ToList());
    }

    public class SolidCurveIntersectionOptions
    {
    }

    public class SolidCurveIntersection
    {
        private readonly List<Curve> segments;
        internal SolidCurveIntersection(List<Curve> segments) { this.segments = segments; }
        public int SegmentCount => segments.Count;
    }

    public static class GeometryCreationUtilities
    {
        /// <summary>The profile (its first loop the outline, the others holes) swept along the direction by the distance.</summary>
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            if (Math.Abs(extrusionDir.Normalize().DotProduct(profileLoops[0].GetPlane().Normal)) < 1e-9)
                throw new ArgumentException("The extrusion direction lies in the plane of the profile.");
            return new Solid(new[] { new Extrusion { Profile = profileLoops.ToList(), Vector = extrusionDir.Normalize() * extrusionDist } });
        }
    }

    public enum BooleanOperationsType { Union }

    public static class BooleanOperationsUtils
    {
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType) =>
            new Solid(solid0.Parts.Concat(solid1.Parts));
    }

    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform) => new Solid(solid.Parts.Select(p => new Extrusion
        {
            Profile = p.Profile.Select(l => CurveLoop.CreateViaTransform(l, transform)).ToList(),
            Vector = transform.OfVector(p.Vector)
        }));
    }

    /// <summary>One extrusion: a profile swept along a vector.</summary>
    internal class Extrusion
    {
        internal List<CurveLoop> Profile;
        internal XYZ Vector;

        private XYZ Normal => Profile[0].GetPlane().Normal;
        private double Height => Vector.DotProduct(Normal);
        private double Area => Geometry.Area(Profile[0].Points) - Profile.Skip(1).Sum(l => Geometry.Area(l.Points));

        /// <summary>The faces, each loop anticlockwise about the face's outward normal.</summary>
        internal IEnumerable<Face> Faces()
        {
            var up = Normal * Math.Sign(Height);
            List<CurveLoop> Flip(IEnumerable<CurveLoop> loops) => loops.Select(l => CurveLoop.Create(l.Reverse().Select(c => c.CreateReversed()).ToList())).ToList();
            var moved = Profile.Select(l => CurveLoop.CreateViaTransform(l, Transform.CreateTranslation(Vector))).ToList();
            yield return new PlanarFace { Part = this, Loops = Height > 0 ? Flip(Profile) : Profile, FaceNormal = -up, Area = Area };
            yield return new PlanarFace { Part = this, Loops = Height > 0 ? moved : Flip(moved), FaceNormal = up, Area = Area };
            foreach (var s in Profile.SelectMany(l => l).SelectMany(c => Geometry.Segments(c.Tessellate())))
            {
                XYZ a = Height > 0 ? s.Item1 : s.Item2, b = Height > 0 ? s.Item2 : s.Item1, side = (b - a).CrossProduct(Vector);
                var loop = CurveLoop.Create(new List<Curve> { Line.CreateBound(a, b), Line.CreateBound(b, b + Vector), Line.CreateBound(b + Vector, a + Vector), Line.CreateBound(a + Vector, a) });
                yield return new PlanarFace { Part = this, Loops = new[] { loop }, FaceNormal = side.Normalize(), Area = side.GetLength() };
            }
        }

        internal IEnumerable<Edge> Edges() => Profile.SelectMany(l => l).SelectMany(c => new[]
        {
            c, c.CreateTransformed(Transform.CreateTranslation(Vector)), Line.CreateBound(c.GetEndPoint(0), c.GetEndPoint(0) + Vector)
        }).Select(c => new Edge(c));

        /// <summary>Whether segment ab meets the extrusion: the part of it between the ends of the sweep, moved back
        /// along the vector onto the profile's plane, meets the profile.</summary>
        internal bool Meets(XYZ a, XYZ b)
        {
            const double e = 1e-9;
            XYZ n = Normal, o = Profile[0].Points[0];
            double h = Vector.DotProduct(n), ta = (a - o).DotProduct(n) / h, tb = (b - o).DotProduct(n) / h;
            double s0 = 0, s1 = 1;
            if (Math.Abs(ta - tb) < e) { if (ta < -e || ta > 1 + e) return false; }
            else
            {
                double c0 = (0 - ta) / (tb - ta), c1 = (1 - ta) / (tb - ta);
                s0 = Math.Max(s0, Math.Min(c0, c1) - e); s1 = Math.Min(s1, Math.Max(c0, c1) + e);
                if (s0 > s1) return false;
            }
            XYZ u = (Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(n).Normalize(), w = n.CrossProduct(u);
            Tuple<double, double> Flat(XYZ p)
            {
                var q = p - Vector * ((p - o).DotProduct(n) / h) - o;
                return Tuple.Create(q.DotProduct(u), q.DotProduct(w));
            }
            var p0 = Flat(a + (b - a) * s0);
            var p1 = Flat(a + (b - a) * s1);
            var edges = Profile.SelectMany(l => { var f = l.Points.Select(Flat).ToList(); return f.Select((x, i) => Tuple.Create(x, f[(i + 1) % f.Count])); }).ToList();
            return Plane2.Inside(p0, edges) || Plane2.Inside(p1, edges) || edges.Any(x => Plane2.Meet(p0, p1, x.Item1, x.Item2));
        }
    }

    /// <summary>Points and segments in a plane.</summary>
    internal static class Plane2
    {
        private const double E = 1e-9;

        private static double Cross(Tuple<double, double> o, Tuple<double, double> a, Tuple<double, double> b) =>
            (a.Item1 - o.Item1) * (b.Item2 - o.Item2) - (a.Item2 - o.Item2) * (b.Item1 - o.Item1);

        private static double Distance(Tuple<double, double> p, Tuple<double, double> a, Tuple<double, double> b)
        {
            double dx = b.Item1 - a.Item1, dy = b.Item2 - a.Item2, l = dx * dx + dy * dy;
            double t = l < E ? 0 : Math.Max(0, Math.Min(1, ((p.Item1 - a.Item1) * dx + (p.Item2 - a.Item2) * dy) / l));
            return Math.Sqrt(Math.Pow(a.Item1 + dx * t - p.Item1, 2) + Math.Pow(a.Item2 + dy * t - p.Item2, 2));
        }

        /// <summary>Inside the loops (even-odd, so inner loops are holes) or on one of their edges.</summary>
        internal static bool Inside(Tuple<double, double> p, List<Tuple<Tuple<double, double>, Tuple<double, double>>> edges) =>
            edges.Any(x => Distance(p, x.Item1, x.Item2) < E)
            || edges.Count(x => (x.Item1.Item2 > p.Item2) != (x.Item2.Item2 > p.Item2)
                && p.Item1 < x.Item1.Item1 + (p.Item2 - x.Item1.Item2) * (x.Item2.Item1 - x.Item1.Item1) / (x.Item2.Item2 - x.Item1.Item2)) % 2 == 1;

        /// <summary>Whether segments ab and cd cross or touch.</summary>
        internal static bool Meet(Tuple<double, double> a, Tuple<double, double> b, Tuple<double, double> c, Tuple<double, double> d) =>
            Cross(a, b, c) * Cross(a, b, d) < 0 && Cross(c, d, a) * Cross(c, d, b) < 0
            || Distance(a, c, d) < E || Distance(b, c, d) < E || Distance(c, a, b) < E || Distance(d, a, b) < E;
    }
}

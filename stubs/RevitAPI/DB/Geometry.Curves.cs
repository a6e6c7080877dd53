// Stand-in for the host's geometry kernel (RevitAPI): vectors, lines, arcs and curve loops, computed plainly
// from their points. An arc is walked as short chords (5 degrees each) where a loop, a solid or an
// intersection needs its shape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public static XYZ Zero { get; } = new XYZ(0, 0, 0);
        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator -(XYZ a) => new XYZ(-a.X, -a.Y, -a.Z);
        public static XYZ operator *(XYZ a, double k) => new XYZ(a.X * k, a.Y * k, a.Z * k);
        public double DotProduct(XYZ v) => X * v.X + Y * v.Y + Z * v.Z;
        public XYZ CrossProduct(XYZ v) => new XYZ(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public XYZ Normalize() => this * (1 / GetLength());
        public double DistanceTo(XYZ p) => (this - p).GetLength();
        public bool IsAlmostEqualTo(XYZ p) => DistanceTo(p) < Geometry.Tolerance;
    }

    public abstract partial class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);

        /// <summary>The point at a parameter; the stand-in reads it normalized (0 the start, 1 the end).</summary>
        public abstract XYZ Evaluate(double parameter, bool normalized);

        /// <summary>The curve as points in order, its ends included.</summary>
        public abstract IList<XYZ> Tessellate();

        public abstract Curve CreateTransformed(Transform transform);

        /// <summary>A copy moved sideways by the distance, to the side of the curve's direction crossed with the vector.</summary>
        public abstract Curve CreateOffset(double offsetDist, XYZ referenceVector);

        public abstract Curve CreateReversed();

        public double Length => Geometry.Segments(Tessellate()).Sum(s => s.Item1.DistanceTo(s.Item2));

        /// <summary>The point of the curve nearest to the given one.</summary>
        public IntersectionResult Project(XYZ point) => Geometry.Segments(Tessellate())
            .Select(s => Geometry.Nearest(s.Item1, s.Item2, point))
            .Select(p => new IntersectionResult { XYZPoint = p, Distance = p.DistanceTo(point) })
            .OrderBy(r => r.Distance).First();

        /// <summary>The points where the curves meet (for an overlap, its ends).</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            var points = new List<XYZ>();
            foreach (var a in Geometry.Segments(Tessellate()))
                foreach (var b in Geometry.Segments(curve.Tessellate()))
                    foreach (var p in new[] { a.Item1, a.Item2 }.Select(x => Geometry.Nearest(b.Item1, b.Item2, x))
                        .Concat(new[] { b.Item1, b.Item2 }.Select(x => Geometry.Nearest(a.Item1, a.Item2, x)))
                        .Concat(new[] { Geometry.Crossing(a.Item1, a.Item2, b.Item1, b.Item2) }))
                        if (p != null && Geometry.Nearest(a.Item1, a.Item2, p).IsAlmostEqualTo(p)
                            && Geometry.Nearest(b.Item1, b.Item2, p).IsAlmostEqualTo(p) && !points.Any(x => x.IsAlmostEqualTo(p)))
                            points.Add(p);
            resultArray = points.Count == 0 ? null : new IntersectionResultArray(points.Select(p => new IntersectionResult { XYZPoint = p }));
            return points.Count == 0 ? SetComparisonResult.Disjoint : SetComparisonResult.Overlap;
        }
    }

    public partial class Line : Curve
    {
        private XYZ start, end;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.IsAlmostEqualTo(endpoint2))
                throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            return new Line { start = endpoint1, end = endpoint2 };
        }

        public XYZ Direction => (end - start).Normalize();
        public override XYZ GetEndPoint(int index) => index == 0 ? start : end;
        public override XYZ Evaluate(double parameter, bool normalized) => start + (end - start) * parameter;
        public override IList<XYZ> Tessellate() => new List<XYZ> { start, end };
        public override Curve CreateTransformed(Transform transform) => CreateBound(transform.OfPoint(start), transform.OfPoint(end));
        public override Curve CreateReversed() => CreateBound(end, start);

        public override Curve CreateOffset(double offsetDist, XYZ referenceVector)
        {
            var side = Direction.CrossProduct(referenceVector).Normalize() * offsetDist;
            return CreateBound(start + side, end + side);
        }
    }

    /// <summary>A circular arc, from its first end to its second anticlockwise about its normal.</summary>
    public class Arc : Curve
    {
        private XYZ end0, end1, middle;

        /// <summary>The arc through three points, from end0 over pointOnArc to end1.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            var arc = new Arc { end0 = end0, end1 = end1, middle = pointOnArc };
            XYZ ab = pointOnArc - end0, ac = end1 - end0, n = ab.CrossProduct(ac);
            if (n.GetLength() < Geometry.Tolerance)
                throw new ArgumentException("The points lie on one line.");
            arc.Center = end0 + (n.CrossProduct(ab) * ac.DotProduct(ac) + ac.CrossProduct(n) * ab.DotProduct(ab)) * (1 / (2 * n.DotProduct(n)));
            arc.Normal = n.Normalize();
            return arc;
        }

        public XYZ Center { get; private set; }
        public XYZ Normal { get; private set; }

        private double Angle
        {
            get
            {
                XYZ x = (end0 - Center).Normalize(), y = Normal.CrossProduct(x), e = end1 - Center;
                var angle = Math.Atan2(e.DotProduct(y), e.DotProduct(x));
                return angle <= 0 ? angle + 2 * Math.PI : angle;
            }
        }

        public override XYZ GetEndPoint(int index) => index == 0 ? end0 : end1;

        public override XYZ Evaluate(double parameter, bool normalized)
        {
            XYZ x = end0 - Center, y = Normal.CrossProduct(x);
            double a = Angle * parameter;
            return Center + x * Math.Cos(a) + y * Math.Sin(a);
        }

        public override IList<XYZ> Tessellate()
        {
            int n = Math.Max(2, (int)Math.Ceiling(Angle / (Math.PI / 36)));
            return Enumerable.Range(0, n + 1).Select(i => i == n ? end1 : Evaluate((double)i / n, true)).ToList();
        }

        public override Curve CreateTransformed(Transform transform) =>
            Create(transform.OfPoint(end0), transform.OfPoint(end1), transform.OfPoint(middle));

        public override Curve CreateReversed() => Create(end1, end0, middle);

        public override Curve CreateOffset(double offsetDist, XYZ referenceVector)
        {
            var d = offsetDist * Math.Sign(Normal.DotProduct(referenceVector));
            XYZ Move(XYZ p) => p + (p - Center).Normalize() * d;
            return Create(Move(end0), Move(end1), Move(middle));
        }
    }

    public class IntersectionResult
    {
        public XYZ XYZPoint { get; internal set; }
        public double Distance { get; internal set; }
    }

    public class IntersectionResultArray : IEnumerable<IntersectionResult>
    {
        private readonly List<IntersectionResult> results;
        internal IntersectionResultArray(IEnumerable<IntersectionResult> results) { this.results = results.ToList(); }
        public IEnumerator<IntersectionResult> GetEnumerator() => results.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum SetComparisonResult { Disjoint, Overlap, Subset, Superset, Equal }

    /// <summary>Curves joined end to start, usually closed.</summary>
    public class CurveLoop : IEnumerable<Curve>
    {
        private List<Curve> curves = new List<Curve>();

        public static CurveLoop Create(IList<Curve> curves) => new CurveLoop { curves = curves.ToList() };

        public static CurveLoop CreateViaTransform(CurveLoop loop, Transform transform) =>
            Create(loop.Select(c => c.CreateTransformed(transform)).ToList());

        /// <summary>
        /// The loop moved sideways by the distance, its corners mitred: outwards when the normal is the loop's own
        /// (the side it runs anticlockwise about). Arcs come back as their chords.
        /// </summary>
        public static CurveLoop CreateViaOffset(CurveLoop original, double offsetDist, XYZ normal)
        {
            var p = original.Points;
            var sides = Enumerable.Range(0, p.Count).Select(i => (p[(i + 1) % p.Count] - p[i]).CrossProduct(normal).Normalize()).ToList();
            var corners = Enumerable.Range(0, p.Count).Select(i =>
            {
                XYZ a = sides[(i + p.Count - 1) % p.Count], b = sides[i];
                return p[i] + (a + b) * (offsetDist / (1 + a.DotProduct(b)));
            }).ToList();
            return Create(Enumerable.Range(0, p.Count).Select(i => (Curve)Line.CreateBound(corners[i], corners[(i + 1) % p.Count])).ToList());
        }

        /// <summary>The plane of the loop; its normal is the side the loop runs anticlockwise about.</summary>
        public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Geometry.Normal(Points), Points[0]);

        /// <summary>The loop's corners (the points of its arcs included), each once.</summary>
        internal List<XYZ> Points => curves.SelectMany(c => c.Tessellate().Skip(1)).ToList();

        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The plain computations the stand-in's shapes share.</summary>
    internal static class Geometry
    {
        internal const double Tolerance = 1e-9;

        internal static IEnumerable<Tuple<XYZ, XYZ>> Segments(IList<XYZ> points) =>
            Enumerable.Range(0, points.Count - 1).Select(i => Tuple.Create(points[i], points[i + 1]));

        /// <summary>The point of segment ab nearest to p.</summary>
        internal static XYZ Nearest(XYZ a, XYZ b, XYZ p)
        {
            var ab = b - a;
            var t = ab.DotProduct(ab) < Tolerance ? 0 : Math.Max(0, Math.Min(1, (p - a).DotProduct(ab) / ab.DotProduct(ab)));
            return a + ab * t;
        }

        /// <summary>The point of line ab nearest to line cd, or null for parallel lines.</summary>
        internal static XYZ Crossing(XYZ a, XYZ b, XYZ c, XYZ d)
        {
            XYZ u = b - a, v = d - c, w = a - c;
            double uu = u.DotProduct(u), uv = u.DotProduct(v), vv = v.DotProduct(v), den = uu * vv - uv * uv;
            return den < Tolerance * uu * vv ? null : a + u * ((uv * v.DotProduct(w) - vv * u.DotProduct(w)) / den);
        }

        /// <summary>Newell's normal of a polygon: the side it runs anticlockwise about.</summary>
        internal static XYZ Normal(IList<XYZ> p) => Enumerable.Range(0, p.Count)
            .Aggregate(XYZ.Zero, (n, i) => n + p[i].CrossProduct(p[(i + 1) % p.Count])).Normalize();

        internal static double Area(IList<XYZ> p) => Enumerable.Range(0, p.Count)
            .Aggregate(XYZ.Zero, (n, i) => n + p[i].CrossProduct(p[(i + 1) % p.Count])).GetLength() / 2;
    }
}

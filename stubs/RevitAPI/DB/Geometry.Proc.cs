// Stand-in for the host's geometry classes (RevitAPI) that the formula engine (QuaveviaProc) names: basis vectors,
// rotations, outlines and boxes.
using System;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public static XYZ BasisX { get; } = new XYZ(1, 0, 0);
        public static XYZ BasisY { get; } = new XYZ(0, 1, 0);
        public static XYZ BasisZ { get; } = new XYZ(0, 0, 1);
    }

    public partial class Transform
    {
        /// <summary>The rotation by angle (radians) about the axis through the point.</summary>
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            XYZ Rotate(XYZ v)
            {
                double dot = axis.X * v.X + axis.Y * v.Y + axis.Z * v.Z;
                return new XYZ(v.X * c + (axis.Y * v.Z - axis.Z * v.Y) * s + axis.X * dot * (1 - c),
                    v.Y * c + (axis.Z * v.X - axis.X * v.Z) * s + axis.Y * dot * (1 - c),
                    v.Z * c + (axis.X * v.Y - axis.Y * v.X) * s + axis.Z * dot * (1 - c));
            }
            var p = Rotate(point);
            return new Transform(new XYZ(point.X - p.X, point.Y - p.Y, point.Z - p.Z), Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ));
        }
    }

    public class CurveArray
    {
    }

    public class Outline
    {
        public Outline(XYZ minimumPoint, XYZ maximumPoint) { MinimumPoint = minimumPoint; MaximumPoint = maximumPoint; }
        public XYZ MinimumPoint { get; }
        public XYZ MaximumPoint { get; }
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }
        public XYZ Max { get; set; }
    }

    public enum SubfaceType { Top, Bottom, Side }
}

/*
 * Wraps Revit geometry and arbitrary objects with string Ids so formula text can refer to them.
 * Each Id starts with a bracketed type tag, such as (Solid) or (XYZ). The rest comes from the
 * matching Mcx helper, from McString.GetGuid for points, or from the type name and hash code for
 * XObject.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    public class XObject
    {
        public object Object { get; set; }
        public string Id { get; set; }
        public XObject(object obj)
        {
            Object = obj;
            // A Type object is named after the type it describes, and any other object after its
            // runtime type. For example, a List<int> gives "(Object)List`1." followed by its hash
            // code.
            if (obj is System.Type) Id = "(Object)" + ((System.Type)obj).Name + "." + obj.GetHashCode();
            else Id = "(Object)" + obj.GetType().Name + "." + obj.GetHashCode();
        }
    }
    class XSolid
    {
        public Solid Solid { get; set; }
        public string Id { get; set; }
        public XSolid(Solid solid)
        {
            Solid = solid;
            Id = "(Solid)" + McxSolid.UniqueId(solid);
        }
    }
    class XFace
    {
        public Face Face { get; set; }
        public string Id { get; set; }
        public XFace(Face face)
        {
            Face = face;
            Id = "(Face)" + McxFace.UniqueId(face);
        }
    }
    class XEdge
    {
        public Edge Edge { get; set; }
        public string Id { get; set; }
        public XEdge(Edge edge)
        {
            Edge = edge;
            Id = "(Edge)" + McxEdge.UniqueId(edge);
        }
    }
    class XReference
    {
        public Reference Reference { get; set; }
        public string Id { get; set; }
        public XReference(Reference reference)
        {
            Reference = reference;
            Id = "(Reference)" + McxReference.UniqueId(reference);
        }
    }
    class XCurveLoop
    {
        public CurveLoop CurveLoop { get; set; }
        public string Id { get; set; }
        public XCurveLoop(CurveLoop curveLoop)
        {
            CurveLoop = curveLoop;
            Id = "(CurveLoop)" + McxCurveLoop.UniqueId(curveLoop);
        }
    }
    class XCurve
    {
        public Curve Curve { get; set; }
        public string Id { get; set; }
        public XCurve(Curve curve)
        {
            Curve = curve;
            Id = "(Curve)" + McxCurve.UniqueId(curve);
        }
    }
    class XPoint
    {
        public XYZ XYZ { get; set; }
        public string Id { get; set; }
        public XPoint(XYZ xyz)
        {
            XYZ = xyz;
            // The coordinates are joined as "X:Y:Z" text, which McString.GetGuid turns into the Id
            // suffix.
            Id = "(XYZ)" + McString.GetGuid(xyz.X.ToString()+":" + xyz.Y.ToString() + ":" + xyz.Z.ToString());
        }
    }
}

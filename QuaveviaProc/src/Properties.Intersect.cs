/*
 * Answers whether two geometry objects of loosely typed kinds touch or overlap, dispatching on the
 * runtime types of the pair. Each supported pairing is tested in turn, and the first pairing whose
 * type checks match decides the answer. Mixed pairs accept either argument order. Lists, bounding
 * boxes and points are first turned into solids or outlines so that the shared helper calls can
 * compare them. Any exception, unsupported pairing or null argument ends in false.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// Returns true only when a matching pairing's helper reports contact; for example a Solid
        /// paired with a string matches no block and returns false.
        /// </summary>
        public static bool IsIntersectBy(object obj1, object obj2)
        {
            // The empty catch turns any failure in a helper or conversion into a false result
            // rather than an exception for the caller.
            try
            {
                #region Solid & Solid
                if (obj1 is Solid && obj2 is Solid)
                {
                    return Revit.DB.McxIntersecting.IsIntersecting(obj1 as Solid, obj2 as Solid);
                }
                #endregion

                #region Solid & Curve
                // The helper takes the solid first, so the Curve-then-Solid order swaps the
                // arguments before calling it.
                if (obj1 is Solid && obj2 is Curve)
                {
                    return Revit.DB.McxIntersecting.IsIntersecting(obj1 as Solid, obj2 as Curve);
                }
                else if (obj1 is Curve && obj2 is Solid)
                {
                    return Revit.DB.McxIntersecting.IsIntersecting(obj2 as Solid, obj1 as Curve);
                }
                #endregion

                #region Curve & Curve
                if (obj1 is Curve && obj2 is Curve)
                {
                    // Two curves count as intersecting when the helper returns at least one
                    // intersection result; an empty result gives false.
                    return Revit.DB.McxIntersecting.IntersectWith(obj1 as Curve, obj2 as Curve).Count > 0;
                }
                #endregion                

                #region XYZ & Solid
                // Points are passed to InSolid with the point first whatever order the caller
                // used.
                if (obj1 is Solid && obj2 is XYZ)
                {
                    return Revit.DB.McxXYZ.InSolid(obj2 as XYZ, obj1 as Solid);
                }
                else if (obj1 is XYZ && obj2 is Solid)
                {
                    return Revit.DB.McxXYZ.InSolid(obj1 as XYZ, obj2 as Solid);
                }
                #endregion

                #region BoundingBox & XYZ
                if (obj1 is BoundingBoxXYZ && obj2 is XYZ)
                {
                    BoundingBoxXYZ b1 = (obj1 as BoundingBoxXYZ);
                    // The point cannot be compared as an outline directly, so it is turned into a
                    // solid using the ToFt(1) value, and the bounding box of that solid stands in
                    // for the point.
                    BoundingBoxXYZ b2 = Revit.DB.McxOutline.GetBoundingBoxXYZ(Revit.DB.McxXYZ.ToSolid(obj2 as XYZ, Revit.DB.McxConverter.ToFt(1)));
                    return Revit.DB.McxOutline.IsIntersectOrContains(Revit.DB.McxOutline.ToOutline(b1), Revit.DB.McxOutline.ToOutline(b2));
                }
                else if (obj2 is BoundingBoxXYZ && obj1 is XYZ)
                {
                    BoundingBoxXYZ b1 = (obj2 as BoundingBoxXYZ);
                    BoundingBoxXYZ b2 = Revit.DB.McxOutline.GetBoundingBoxXYZ(Revit.DB.McxXYZ.ToSolid(obj1 as XYZ, Revit.DB.McxConverter.ToFt(1)));
                    return Revit.DB.McxOutline.IsIntersectOrContains(Revit.DB.McxOutline.ToOutline(b1), Revit.DB.McxOutline.ToOutline(b2));
                }
                #endregion

                #region BoundingBox & BoundingBox
                // Touching or containment in either direction both count, since
                // IsIntersectOrContains is used rather than a pure overlap test.
                if (obj1 is BoundingBoxXYZ && obj2 is BoundingBoxXYZ)
                {
                    BoundingBoxXYZ b1 = (obj1 as BoundingBoxXYZ);
                    BoundingBoxXYZ b2 = (obj2 as BoundingBoxXYZ);

                    return Revit.DB.McxOutline.IsIntersectOrContains(Revit.DB.McxOutline.ToOutline(b1), Revit.DB.McxOutline.ToOutline(b2));
                }
                #endregion

                #region Curve & XYZ
                if (obj1 is Curve && obj2 is XYZ)
                {
                    // A curve and a point intersect when ProjectXYZ gives back a non-null result;
                    // a null projection means no contact.
                    return Revit.DB.McxCurve.ProjectXYZ(obj1 as Curve, obj2 as XYZ) != null;
                }
                else if (obj2 is Curve && obj1 is XYZ)
                {
                    return Revit.DB.McxCurve.ProjectXYZ(obj2 as Curve, obj1 as XYZ) != null;
                }
                #endregion

                #region Solid & List<CurveLoop>
                // The type test matches only List<CurveLoop> or a type derived from it, so an
                // array or another collection of loops falls through to false.
                if (obj1 is Solid && obj2 is List<CurveLoop>)
                {
                    Solid sld = obj1 as Solid;

                    // Loops are converted one at a time, and the first intersecting loop returns
                    // true without converting the rest; an empty list makes no calls and falls
                    // through to false.
                    foreach (CurveLoop crv in obj2 as List<CurveLoop>)
                    {
                        Solid loopToSolid = Revit.DB.McxCurveLoop.ToSolid(crv);

                        if (Revit.DB.McxIntersecting.IsIntersecting(sld, loopToSolid)) return true;
                    }
                }
                else if (obj2 is Solid && obj1 is List<CurveLoop>)
                {
                    Solid sld = obj2 as Solid;

                    foreach (CurveLoop crv in obj1 as List<CurveLoop>)
                    {
                        Solid loopToSolid = Revit.DB.McxCurveLoop.ToSolid(crv);

                        if (Revit.DB.McxIntersecting.IsIntersecting(sld, loopToSolid)) return true;
                    }
                }
                #endregion

                #region Solid & List<Face>
                if (obj1 is Solid && obj2 is List<Face>)
                {
                    Solid sld = obj1 as Solid;

                    foreach (Face face in obj2 as List<Face>)
                    {
                        // Each face becomes a solid built with the ToFt(1) value so that it can go
                        // through the same solid-to-solid test as the other pairings.
                        Solid faceToSolid = Revit.DB.McxFace.ToSolid(face, Revit.DB.McxConverter.ToFt(1));

                        if (Revit.DB.McxIntersecting.IsIntersecting(sld, faceToSolid)) return true;
                    }
                }
                else if (obj2 is Solid && obj1 is List<Face>)
                {
                    Solid sld = obj2 as Solid;

                    foreach (Face face in obj1 as List<Face>)
                    {
                        Solid faceToSolid = Revit.DB.McxFace.ToSolid(face, Revit.DB.McxConverter.ToFt(1));

                        if (Revit.DB.McxIntersecting.IsIntersecting(sld, faceToSolid)) return true;
                    }
                }
                #endregion

                #region Curve & List<Face>
                // With a curve and faces [A, B], A is converted and tested first, and B is only
                // converted when A does not meet the curve.
                if (obj1 is Curve && obj2 is List<Face>)
                {
                    Curve crv = obj1 as Curve;

                    foreach (Face face in obj2 as List<Face>)
                    {
                        Solid faceToSolid = Revit.DB.McxFace.ToSolid(face, Revit.DB.McxConverter.ToFt(1));

                        if (Revit.DB.McxIntersecting.IsIntersecting(faceToSolid, crv)) return true;
                    }
                }
                else if (obj2 is Curve && obj1 is List<Face>)
                {
                    Curve crv = obj2 as Curve;

                    foreach (Face face in obj1 as List<Face>)
                    {
                        Solid faceToSolid = Revit.DB.McxFace.ToSolid(face, Revit.DB.McxConverter.ToFt(1));

                        if (Revit.DB.McxIntersecting.IsIntersecting(faceToSolid, crv)) return true;
                    }
                }
                #endregion

                #region Curve & List<CurveLoop>
                // Each loop is converted inline, and the curve is passed second because the helper
                // takes the solid first.
                if (obj1 is Curve && obj2 is List<CurveLoop>)
                {
                    Curve crv = obj1 as Curve;

                    foreach (CurveLoop loop in obj2 as List<CurveLoop>)
                    {

                        if (Revit.DB.McxIntersecting.IsIntersecting(Revit.DB.McxCurveLoop.ToSolid(loop), crv)) return true;
                    }
                }
                else if (obj2 is Curve && obj1 is List<CurveLoop>)
                {
                    Curve crv = obj2 as Curve;

                    foreach (CurveLoop loop in obj1 as List<CurveLoop>)
                    {
                        if (Revit.DB.McxIntersecting.IsIntersecting(Revit.DB.McxCurveLoop.ToSolid(loop), crv)) return true;
                    }
                }
                #endregion


            }
            catch { }

            // Reached when no pairing matched, when every list item missed, or after a caught
            // exception, so false does not tell these cases apart.
            return false;
        }
    }
}

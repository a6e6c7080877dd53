/*
 * Interprets a list of construction-step strings as a small geometry script over one Revit
 * element. The script turns the element's solid, faces, bounding box, base curve or derived points
 * into one geometric result. CreateSolidBy keeps six pieces of working state: a face list, a
 * curve-loop list, a bounding box, a solid, a curve and a point. It applies the steps in list
 * order; each step reads what earlier steps left and clears what it replaces. Numeric arguments go
 * through GetVarOrFun, which swaps a braced variable for its value from the shared
 * _lst_McElementExtVar table, and then through ToFeetOrMm, while ToFeets and IsConvertDouble are
 * string helpers for values with unit suffixes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Revit;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// The result's type depends on what the steps leave: a Solid, a BoundingBoxXYZ, a
        /// List&lt;Face&gt;, a List&lt;CurveLoop&gt;, a Curve, an XYZ, or null when none is set.
        /// Any exception is logged and false is returned instead, so callers must test the runtime
        /// type. Step names are matched exactly or by prefix, and a step that matches no branch is
        /// skipped without error.
        /// </summary>
        public static object CreateSolidBy(McElement mcelem, List<string> lst_construction)
        {
            // Every step and the final selection run inside this one try, so an exception in any
            // step ends the whole script and drops the working state built so far.
            try
            {
                // Face and loop lists are emptied, never set to null, when a step drops them; the
                // final return skips an empty list.
                List<Autodesk.Revit.DB.Face> lst_face = new List<Autodesk.Revit.DB.Face>();
                List<Autodesk.Revit.DB.CurveLoop> lst_Curveloop = new List<Autodesk.Revit.DB.CurveLoop>();
                // Most branches null out whichever of these four they replace, so later steps and
                // the final return, which test them in a fixed order, see the newest result.
                Autodesk.Revit.DB.BoundingBoxXYZ bbox = null;
                Autodesk.Revit.DB.Solid solid = null;
                Autodesk.Revit.DB.Curve curve = null;
                Autodesk.Revit.DB.XYZ xyz = null;
                // An empty step list leaves all state at its initial values and goes straight to
                // the final return.
                if (lst_construction.Count > 0)
                {
                    // Steps run strictly in list order, so reordering changes the result:
                    // Faces.Top then ToCurveLoop(w) yields loops, while ToCurveLoop(w) first finds
                    // no faces to convert.
                    for (int i = 0; i < lst_construction.Count; i++)
                    {
                        string construction = lst_construction[i];
                        // StartPoint, EndPoint and MidPoint reduce the current geometry to one
                        // point, taken from the solid's box when solid.IsValid() holds, else from
                        // bbox, else from the curve. Faces and loops are not touched, so a later
                        // ToSolid or the final return still prefers them over the point.
                        if (construction == "StartPoint")
                        {
                            // For a solid or a box, StartPoint means the Min corner: a box from
                            // (0,0,0) to (2,3,4) yields (0,0,0), and EndPoint would yield (2,3,4).
                            if (solid.IsValid())
                            {
                                xyz = solid.GetBoundingBoxXYZ().Min;
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (bbox != null)
                            {
                                xyz = bbox.Min;
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (curve.IsValid())
                            {
                                xyz = curve.StartPoint();
                                curve = null;
                                solid = null;
                                bbox = null;
                            }
                        }
                        else if (construction == "EndPoint")
                        {
                            if (solid.IsValid())
                            {
                                xyz = solid.GetBoundingBoxXYZ().Max;
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (bbox != null)
                            {
                                xyz = bbox.Max;
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (curve.IsValid())
                            {
                                xyz = curve.EndPoint();
                                curve = null;
                                solid = null;
                                bbox = null;
                            }
                        }
                        else if (construction == "MidPoint")
                        {
                            if (solid.IsValid())
                            {
                                xyz = solid.GetBoundingBoxXYZ().MidPoint();
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (bbox != null)
                            {
                                xyz = bbox.MidPoint();
                                solid = null;
                                bbox = null;
                                curve = null;
                            }
                            else if (curve.IsValid())
                            {
                                xyz = curve.MidPoint();
                                curve = null;
                                solid = null;
                                bbox = null;
                            }
                        }
                        else if (construction.StartsWith("Offset("))
                        {
                            // Offset(d) resolves its argument through GetVarOrFun and converts it
                            // with ToFeetOrMm. The faces branch and the box/curve branch are
                            // separate ifs, so one Offset step can change both the loops and the
                            // box or curve.
                            string var = GetVarOrFun(GetSignature(construction));
                            var val = ToFeetOrMm(var);
                            if (lst_face.Count > 0)
                            {
                                // Each face's outer loop (CurveloopBase) is offset by the same
                                // distance and replaces any existing loops. The faces are then
                                // emptied so the loops become the active profile.
                                lst_Curveloop = lst_face.Select(x => x.CurveloopBase().Offset(val)).ToList();
                                lst_face = new List<Autodesk.Revit.DB.Face>();
                            }
                            if (bbox != null)
                            {
                                // The box is offset by turning its Min-to-Max diagonal into a
                                // line, offsetting that line and taking the new line's box.
                                bbox = bbox.Min.ToLine(bbox.Max).Offset(val).GetBoundingBoxXYZ();
                            }
                            else if (curve != null)
                            {
                                // curve.ToLine() is applied before offsetting, so the offset acts
                                // on a line form of the curve.
                                curve = curve.ToLine().Offset(val);
                            }
                        }
                        else if (construction == "Faces.Top")
                        {
                            // The Faces.* steps replace any faces with the chosen subset of the
                            // element's solid and clear box, solid, curve and point, but keep
                            // lst_Curveloop. The final return puts faces before loops, but the
                            // bare ToSolid step tests loops first, so loops from an earlier step
                            // win there.
                            lst_face = new List<Autodesk.Revit.DB.Face>(mcelem.GetSolid().GetFaces(SubfaceType.Top));
                            solid = null;
                            bbox = null;
                            curve = null;
                            xyz = null;
                        }
                        else if (construction == "Faces.Side")
                        {
                            lst_face = new List<Autodesk.Revit.DB.Face>(mcelem.GetSolid().GetFaces(SubfaceType.Side));
                            solid = null;
                            bbox = null;
                            curve = null;
                            xyz = null;
                        }
                        else if (construction == "Faces.Bottom")
                        {
                            lst_face = new List<Autodesk.Revit.DB.Face>(mcelem.GetSolid().GetFaces(SubfaceType.Bottom));
                            solid = null;
                            bbox = null;
                            curve = null;
                            xyz = null;
                        }
                        else if (construction == "BaseCurve")
                        {
                            // BaseCurve only sets the curve. A solid or box set earlier is kept
                            // and still comes first in the final return and in later steps that
                            // test solid or box before the curve.
                            curve = mcelem.BaseCurve();
                        }
                        else if (construction == "BoundingBox")
                        {
                            // BoundingBox takes the element's own box and drops any solid, so
                            // later steps and the final return use this box.
                            bbox = mcelem.GetBoundingBoxXYZ();
                            solid = null;
                        }
                        else if (construction == "ToBoundingBox")
                        {
                            // ToBoundingBox boxes the current solid when solid.IsValid() holds,
                            // otherwise the current faces. With neither, bbox keeps its previous
                            // value; the solid is cleared in every case.
                            if (solid.IsValid()) { bbox = solid.GetBoundingBoxXYZ(); }
                            else if (lst_face.Count > 0)
                            {
                                // The faces' box is that of their outer edges; the box then
                                // replaces the faces, as it replaces the solid.
                                bbox = McxBoundingBox.GetBoundingBoxXYZ(lst_face.SelectMany(x => x.CurveloopBase()).SelectMany(x => x.Tessellate()).ToList());
                                lst_face = new List<Autodesk.Revit.DB.Face>();
                            }
                            solid = null;
                        }
                        else if (construction == "Solid")
                        {
                            // Solid and Solid(Void) load the element's solid, the second with
                            // GeometryVisibility.Void, and clear the box. Faces, loops, curve and
                            // point are kept, but a valid solid comes first in the final return.
                            solid = mcelem.GetSolid();
                            bbox = null;
                        }
                        else if (construction == "Solid(Void)")
                        {
                            solid = mcelem.GetSolid(GeometryVisibility.Void);
                            bbox = null;
                        }
                        else if ((construction == "Top") | (construction == "Bottom") | (construction == "Middle"))
                        {
                            // Top, Bottom and Middle read the element's box and move the current
                            // curve, or otherwise the current point, to that box's Max.Z, Min.Z or
                            // middle Z, each passing ZType.Max. Solid and box are cleared first.
                            // For a box spanning Z 0 to 10, Middle uses 5.
                            BoundingBoxXYZ boundingBoxXYZ = mcelem.GetBoundingBoxXYZ();
                            if (construction == "Top")
                            {
                                solid = null;
                                bbox = null;
                                if (curve.IsValid())
                                {
                                    curve = curve.TransformZ(ZType.Max, boundingBoxXYZ.Max.Z);
                                }
                                else
                                {
                                    xyz = xyz.TransformZ(ZType.Max, boundingBoxXYZ.Max.Z);
                                }
                            }
                            else if (construction == "Bottom")
                            {
                                solid = null;
                                bbox = null;
                                if (curve.IsValid())
                                {
                                    curve = curve.TransformZ(ZType.Max, boundingBoxXYZ.Min.Z);
                                }
                                else
                                {
                                    xyz = xyz.TransformZ(ZType.Max, boundingBoxXYZ.Min.Z);
                                }
                            }
                            else if (construction == "Middle")
                            {
                                solid = null;
                                bbox = null;
                                if (curve.IsValid())
                                {
                                    curve = curve.TransformZ(ZType.Max, boundingBoxXYZ.MidPoint().Z);
                                }
                                else
                                {
                                    xyz = xyz.TransformZ(ZType.Max, boundingBoxXYZ.MidPoint().Z);
                                }
                            }
                        }
                        else if (construction.StartsWith("TransformZ("))
                        {
                            // TransformZ(d) moves only the first kind of geometry present, tested
                            // in the order solid, faces or loops, box, curve, point.
                            string var = GetVarOrFun(GetSignature(construction));
                            var val = ToFeetOrMm(var);
                            if (solid.IsValid())
                            {
                                // A valid solid is moved whole and the box cleared; faces, loops,
                                // curve and point stay as they were.
                                solid = solid.TransformZ(val);
                                bbox = null;
                            }
                            else if ((lst_face.Count > 0) | (lst_Curveloop.Count > 0))
                            {
                                // With no faces, the existing loops are moved. With faces, loops
                                // are rebuilt from the faces' outer loops and moved, replacing
                                // older loops, and the faces are emptied so the moved loops take
                                // over.
                                if (lst_face.Count == 0)
                                {
                                    lst_Curveloop = lst_Curveloop.Select(x => x.Transform(MoveType.Vector, val)).ToList();
                                }
                                else
                                {
                                    lst_Curveloop = lst_face.Select(x => x.CurveloopBase()).Select(x => x.Transform(MoveType.Vector, val)).ToList();
                                    lst_face = new List<Autodesk.Revit.DB.Face>();
                                }
                            }
                            else if (bbox != null)
                            {
                                // The box is moved through its Min-to-Max diagonal line with
                                // ZType.Base, and the moved line's box becomes the new box.
                                bbox = bbox.Min.ToLine(bbox.Max).TransformZ(ZType.Base, val).GetBoundingBoxXYZ();
                                solid = null;
                            }
                            else if (curve.IsValid())
                            {
                                curve = curve.TransformZ(ZType.Base, val);
                            }
                            else if (xyz != null)
                            {
                                xyz = xyz.TransformZ(ZType.Base, val);
                            }
                        }
                        else if (construction.StartsWith("Rotate("))
                        {
                            // Rotate(a) acts only on a valid curve; with any other state the step
                            // does nothing, and its argument is not even resolved.
                            if (curve.IsValid())
                            {
                                var val = ToFeetOrMm(GetVarOrFun(GetSignature(construction)));
                                // Revit's Transform.CreateRotationAtPoint takes its angle in
                                // radians, here about the Z axis through the curve's midpoint. So
                                // the value from ToFeetOrMm must come out in radians for the turn
                                // to match.
                                var transform = Transform.CreateRotationAtPoint(XYZ.BasisZ, val, curve.MidPoint());
                                curve = curve.CreateTransformed(transform);
                            }
                        }
                        else if (construction.StartsWith("ToLine("))
                        {
                            // Multi-argument steps split the signature on ';' and resolve each
                            // part through GetVarOrFun separately, so each argument can be its own
                            // braced variable.
                            List<string> lstof = GetSignature(construction).Split(";").Select(x => GetVarOrFun(x)).ToList();
                            var selstr = lstof[0];
                            var val = 0d;
                            // ToLine needs exactly two arguments, an axis name X, Y or Z and a
                            // length; any other count or axis name leaves the curve unchanged. The
                            // line is built from the current point, and point, box and solid are
                            // not cleared.
                            if (lstof.Count == 2)
                            {
                                val = ToFeetOrMm(lstof[1]);
                                if (selstr == "Z")
                                {
                                    curve = xyz.ToLine(XYZ.BasisZ, val);
                                }
                                else if (selstr == "X")
                                {
                                    curve = xyz.ToLine(XYZ.BasisX, val);
                                }
                                else if (selstr == "Y")
                                {
                                    curve = xyz.ToLine(XYZ.BasisY, val);
                                }
                            }
                        }
                        else if (construction == "ToSolid")
                        {
                            // The bare ToSolid step prefers loops, then faces, then box, then
                            // curve, then point, and several loops or faces are joined into one
                            // solid through Union. Other state is not cleared, but a valid solid
                            // wins in the final return.
                            if (lst_Curveloop.Count > 0)
                            {
                                solid = lst_Curveloop.Select(x => x.ToSolid()).ToList().Union();
                            }
                            else if (lst_face.Count > 0)
                            {
                                solid = lst_face.Select(x => x.CurveloopBase()).Select(x => x.ToSolid()).ToList().Union();
                            }
                            else if (bbox != null)
                            {
                                // A box becomes bbox.CurveLoop() extruded by Max.Z - Min.Z, so a
                                // box from Z 2 to Z 5 is extruded by 3.
                                solid = bbox.CurveLoop().ToSolid(bbox.Max.Z - (bbox.Min.Z));
                            }
                            else if (curve.IsValid())
                            {
                                // Curve and point fall back to fixed sizes of 1.ToFt() for both
                                // the loop and the extrusion.
                                solid = curve.ToCurveloop(1.ToFt()).ToSolid(1.ToFt());
                            }
                            else if (xyz != null)
                            {
                                solid = xyz.ToCurveLoop(XYZ.BasisZ, 1.ToFt()).ToSolid(1.ToFt());
                            }
                        }
                        else if (construction.StartsWith("ToSolid("))
                        {
                            // ToSolid(a;b) has two modes chosen by the first argument. When it
                            // starts with neither N nor Z, it is a profile size and b is a
                            // thickness; otherwise it names a direction (Normal, Negate or Z) and
                            // b is the extrusion length.
                            List<string> lstof = GetSignature(construction).Split(";").Select(x => GetVarOrFun(x)).ToList();
                            var val = 0d;
                            var val2 = 0d;
                            if (lstof.Count == 2)
                            {
                                if (!(lstof[0].StartsWith("N") | lstof[0].StartsWith("Z")))
                                {
                                    val = ToFeetOrMm(lstof[0]);
                                    if (curve.IsValid())
                                    {
                                        // A valid curve builds a loop of size a around it, but
                                        // vertical curves are skipped and leave the solid as it
                                        // was. Without a valid curve the point is used instead.
                                        if (!curve.IsVertical())
                                        {
                                            val2 = ToFeetOrMm(lstof[1]);
                                            // The loop is moved by minus half the thickness before
                                            // the full thickness is extruded, so b = 2 ft moves it
                                            // by -1 ft and extrudes 2 ft.
                                            solid = curve.ToCurveloop(val).Transform(MoveType.Vector, -val2 / 2).ToSolid(val2);
                                        }
                                    }
                                    else
                                    {
                                        val2 = ToFeetOrMm(lstof[1]);
                                        solid = xyz.ToCurveLoop(XYZ.BasisZ, val).Transform(MoveType.Vector, -val2 / 2).ToSolid(val2);
                                    }
                                }
                                else
                                {
                                    // In direction mode, loops are preferred over faces for each
                                    // keyword: Normal extrudes by the length, Negate by its
                                    // negation, and Z along XYZ.BasisZ. A first argument starting
                                    // with N or Z that is none of these three, or having no loops
                                    // or faces, leaves the solid unchanged.
                                    val = ToFeetOrMm(lstof[1]);
                                    if ((lst_Curveloop.Count > 0) & (lstof[0] == "Normal"))
                                    {
                                        solid = lst_Curveloop.Select(x => x.ToSolid(val)).ToList().Union();
                                    }
                                    else if ((lst_face.Count > 0) & (lstof[0] == "Normal"))
                                    {
                                        solid = lst_face.Select(x => x.CurveloopBase()).Select(x => x.ToSolid(val)).ToList().Union();
                                    }
                                    else if ((lst_Curveloop.Count > 0) & (lstof[0] == "Negate"))
                                    {
                                        solid = lst_Curveloop.Select(x => x.ToSolid(-val)).ToList().Union();
                                    }
                                    else if ((lst_face.Count > 0) & (lstof[0] == "Negate"))
                                    {
                                        solid = lst_face.Select(x => x.CurveloopBase()).Select(x => x.ToSolid(-val)).ToList().Union();
                                    }
                                    else if ((lst_Curveloop.Count > 0) & (lstof[0] == "Z"))
                                    {
                                        solid = lst_Curveloop.Select(x => x.ToSolid(val, XYZ.BasisZ)).ToList().Union();
                                    }
                                    else if ((lst_face.Count > 0) & (lstof[0] == "Z"))
                                    {
                                        solid = lst_face.Select(x => x.CurveloopBase()).Select(x => x.ToSolid(val, XYZ.BasisZ)).ToList().Union();
                                    }
                                }

                            }
                            else if (lstof.Count == 1)
                            {
                                // With one argument v, loops and faces are extruded by v, a curve
                                // uses v as both profile size and extrusion, and a point uses
                                // xyz.ToSolid(v). The curve is cleared in the curve and point
                                // cases.
                                val = ToFeetOrMm(lstof[0]);
                                if (lst_Curveloop.Count > 0)
                                {
                                    solid = lst_Curveloop.Select(x => x.ToSolid(val)).ToList().Union();
                                }
                                else if (lst_face.Count > 0)
                                {
                                    solid = lst_face.Select(x => x.CurveloopBase()).Select(x => x.ToSolid(val)).ToList().Union();
                                }
                                else if (curve.IsValid())
                                {
                                    solid = curve.ToCurveloop(val).ToSolid(val);
                                    curve = null;
                                }
                                else if (xyz != null)
                                {
                                    solid = xyz.ToSolid(val);
                                    curve = null;
                                }
                            }
                        }
                        else if (construction.StartsWith("ToCurveLoop("))
                        {
                            // ToCurveLoop(w) turns a non-null curve, else the faces' outer loops,
                            // else the point into the active loop list, replacing older loops and
                            // clearing faces, box and solid. The faces branch ignores w, and any
                            // argument count other than one does nothing.
                            List<string> lstof = GetSignature(construction).Split(";").Select(x => GetVarOrFun(x)).ToList();
                            var val = 0d;
                            if (lstof.Count == 1)
                            {
                                val = ToFeetOrMm(lstof[0]);
                                // The curve and point are kept after conversion, but they rank
                                // below the loops in the final return.
                                if (curve != null)
                                {
                                    lst_Curveloop = new List<CurveLoop>() { curve.ToCurveloop(val) };
                                    // Faces are emptied, so the final return skips past them
                                    // to the loops.
                                    lst_face = new List<Autodesk.Revit.DB.Face>();
                                    bbox = null;
                                    solid = null;
                                }
                                else if (lst_face.Count > 0)
                                {
                                    lst_Curveloop = lst_face.Select(x => x.CurveloopBase()).ToList();
                                    lst_face = new List<Autodesk.Revit.DB.Face>();
                                    bbox = null;
                                    solid = null;
                                }
                                else if (xyz != null)
                                {
                                    // A point becomes a single loop via ToCurveloopXY of size w.
                                    lst_Curveloop = new List<CurveLoop>() { xyz.ToCurveloopXY(val) };
                                    lst_face = new List<Autodesk.Revit.DB.Face>();
                                    bbox = null;
                                    solid = null;
                                }
                            }
                        }
                        else if (construction.StartsWith("Scale("))
                        {
                            // Scale(f) applies only to a valid solid, scaling it by the converted
                            // factor with ScaleType.TotalScale; the factor is converted only in
                            // that case.
                            var varOfFun = GetVarOrFun(GetSignature(construction));
                            var scalingFactor = 0.0;
                            if (solid.IsValid()) { scalingFactor = ToFeetOrMm(varOfFun); solid = solid.ScaleBy(ScaleType.TotalScale, scalingFactor); }
                        }
                        else if (construction.StartsWith("ToDirectShape"))
                        {
                            // Creates model elements as a side effect and leaves the working state
                            // as it is. Only one source is written: the solid if set, otherwise
                            // the faces, otherwise the loops.
                            if (solid != null)
                            {
                                // ToGenericModel is called with false on the current solid; the
                                // working state is left as it was, so later steps can keep
                                // building on it.
                                solid.ToGenericModel(false);
                            }
                            else if (lst_face.Count > 0)
                            {
                                // Each face or loop is extruded by 1.ToFt() and written on its
                                // own, and an exception for one is swallowed so the rest are still
                                // written.
                                lst_face.ForEach(x =>
                                {
                                    try
                                    {
                                        x.ToSolid(1.ToFt()).ToGenericModel(false);
                                    }
                                    catch
                                    {
                                    }
                                });
                            }
                            else if (lst_Curveloop.Count > 0)
                            {
                                lst_Curveloop.ForEach(x =>
                                {
                                    try
                                    {
                                        x.ToSolid(1.ToFt()).ToGenericModel(false);
                                    }
                                    catch
                                    {

                                    }
                                });
                            }
                        }
                        else if (construction.StartsWith("ToCurveElement"))
                        {
                            // ToCurveElement writes the current curve, if any, and leaves the
                            // state unchanged; with no curve the step does nothing.
                            if (curve != null)
                            {
                                curve.ToCurveElement(false);
                            }

                        }
                    }
                }

                // The result is chosen by a fixed priority, not by which step ran last: solid,
                // box, faces, loops, curve, point. For example, after Solid then StartPoint the
                // solid is cleared, so the point is returned unless faces or loops remain from
                // earlier steps.
                if (solid.IsValid()) { return solid; }
                else if (bbox != null) { return bbox; }
                else if (lst_face.Count > 0) { return lst_face; }
                else if (lst_Curveloop.Count > 0) { return lst_Curveloop; }
                else if (curve.IsValid()) { return curve; }
                else if (xyz != null) { return xyz; }
                else return null;
            }
            catch (Exception ex)
            {
                // The message is logged together with NLogU.Get(), and the method then falls
                // through to return false.
                NLogU.SetLogger(ex.Message + NLogU.Get());
            }
            // This bool false marks failure and is reached only from the catch, since every path
            // inside the try returns.
            return false;
        }

        /// <summary>
        /// Replaces a formula with the value of its first braced variable when that variable is a
        /// key in the first entry of _lst_McElementExtVar; otherwise the formula is returned
        /// unchanged.
        /// </summary>
        public static string GetVarOrFun(string formula)
        {
            if (IsContainsVariable(formula))
            {
                // Splitting on both braces puts the first variable's name at index 1: "{W}" splits
                // into "", "W", "" and "a{W}b" into "a", "W", "b". The name is then re-wrapped as
                // "{W}" to match the dictionary keys.
                string stringToCheck = formula.Split(new string[] { "{", "}" }, StringSplitOptions.None)[1];
                stringToCheck = "{" + stringToCheck + "}";
                // The variable table must hold at least one entry here, as First() throws on an
                // empty sequence; later entries are never consulted.
                if (_lst_McElementExtVar.First()._lst_variables_values.ContainsKey(stringToCheck))
                {
                    // The whole formula is replaced by the stored value, so text around the braces
                    // is dropped: "{W}.mm" with W stored as "300" yields "300".
                    return _lst_McElementExtVar.First()._lst_variables_values[stringToCheck];
                }
            }
            return formula;
        }

        public static string ToFeets(string val)
        {
            try
            {
                var cnvrtval = ToFeetOrMm(val);
                return ToDoubleRvt(cnvrtval.ToString());
            }
            catch { return val; }
        }
        /// <summary>
        /// Returns true when the text ends with any listed unit suffix. Each dotted suffix also
        /// ends with its undotted form, so the undotted checks alone decide the result, and a bare
        /// "m" matches any text ending in m, such as "300mm" or "Bottom". The | operator evaluates
        /// every check, and a null string throws.
        /// </summary>
        public static bool IsConvertDouble(string val)
        {
            return val.EndsWith(".ft2") |
                val.EndsWith(".ToFt2()") |
                val.EndsWith(".ft3") |
                val.EndsWith(".ToFt3()") |
                val.EndsWith(".ft") |
                val.EndsWith(".ToFt()") |
                val.EndsWith(".mm") |
                val.EndsWith(".ToMm()") |
                val.EndsWith(".m") |
                val.EndsWith(".ToM()") |
                val.EndsWith(".m2") |
                val.EndsWith(".ToM2()") |
                val.EndsWith(".m3") |
                val.EndsWith(".ToM3()") |
                val.EndsWith(".deg") |
                val.EndsWith(".ToDegrees()") |
                val.EndsWith(".rad") |
                val.EndsWith(".ToRadians()") |
                val.EndsWith("ft2") |
                val.EndsWith("ToFt2()") |
                val.EndsWith("ft3") |
                val.EndsWith("ToFt3()") |
                val.EndsWith("ft") |
                val.EndsWith("ToFt()") |
                val.EndsWith("mm") |
                val.EndsWith("ToMm()") |
                val.EndsWith("m") |
                val.EndsWith("ToM()") |
                val.EndsWith("m2") |
                val.EndsWith("ToM2()") |
                val.EndsWith("m3") |
                val.EndsWith("ToM3()") |
                val.EndsWith("deg") |
                val.EndsWith("ToDegrees()") |
                val.EndsWith("rad") |
                val.EndsWith("ToRadians()");
        }

    }
}

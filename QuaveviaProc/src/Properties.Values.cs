/*
 * Helpers that turn text descriptions into values for Revit elements. They resolve a parameter
 * value from a name carrying brace markers, evaluate `Math.*` calls written as text, pick points
 * on an element by position or bounding-box level, filter element lists by id, and read or write
 * object properties by reflection. `GetValue` strips its markers from the parameter name one after
 * another, chooses the element or its type, finds the parameter and then formats it by the
 * requested `ValueType`. `IsMathValue` and `IsSystemValue` parse their arguments the same way,
 * through `IsMethod`, `GetSignature`, `GetVariesReplace` and `ToFeetOrMm`. No fields are declared
 * here, so the methods depend only on their arguments and the Revit objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;
using NLog;
using System.Windows.Controls;
using XYZ = Autodesk.Revit.DB.XYZ;
using BuiltInParameter = Autodesk.Revit.DB.BuiltInParameter;
using Line = Autodesk.Revit.DB.Line;
using ListBox = System.Windows.Controls.ListBox;
using View = Autodesk.Revit.DB.View;
using System.ComponentModel.Design.Serialization;
namespace Quavevia.Proc
{
	public partial class Properties
	{
        /// <summary>
        /// Changes `ValueX` in place only when `currentListValue` is false. It splits the string
        /// into single characters and joins them with `McxMath.JoinList`, so "ab" becomes the
        /// joined form of "a" and "b". When the flag is true the string is left as it is.
        /// </summary>
        internal static void ListOrValueCurrent(ref string ValueX, bool currentListValue)
        {
            if(!currentListValue)
                ValueX = McxMath.JoinList(ValueX.ToCharArray().Select(x => x.ToString()));
        }
        /// <summary>
        /// This is a case-sensitive substring test, so any name merely containing one of the ten
        /// words matches. For example, "StartPointOffset" returns true, while "offset" in lower
        /// case does not.
        /// </summary>
        internal static bool IsNotIntersetOutline(string value)
        {
            return value.Contains("Transform") || 
                   value.Contains("Offset") || 
                   value.Contains("ToSolid") || 
                   value.Contains("StartPoint") || 
                   value.Contains("EndPoint") || 
                   value.Contains("MidPoint") || 
                   value.Contains("Faces") || 
                   value.Contains("Rotate") || 
                   value.Contains("ToLine") || 
                   value.Contains("Scale");
        }
        /// <summary>
        /// When `isIntersect` is false the outlines are not compared at all and the result is true,
        /// so every element passes this filter.
        /// </summary>
        internal static bool IsGetElementsByOutlineIntersect(Outline outline1, Outline outline2, bool isIntersect)
        {
            return !isIntersect || McxOutline.IsIntersectOrContains(outline1, outline2);
        }
        /// <summary>
        /// Builds a fresh list of ten opening-like categories on each call, so callers may change
        /// the returned list without affecting later calls.
        /// </summary>
        internal static List<BuiltInCategory> OpeningBics()
        {
            return new List<BuiltInCategory>()
            {
                BuiltInCategory.OST_Doors,
                BuiltInCategory.OST_Windows,
                BuiltInCategory.OST_SWallRectOpening,
                BuiltInCategory.OST_ArcWallRectOpening,
                BuiltInCategory.OST_CeilingOpening,
                BuiltInCategory.OST_FloorOpening,
                BuiltInCategory.OST_ColumnOpening,
                BuiltInCategory.OST_StructuralFramingOpening,
                BuiltInCategory.OST_RoofOpening,
                BuiltInCategory.OST_ShaftOpening,
            };
        }
        /// <summary>
        /// Takes the element's category through `McxElement.BuiltCategory` and checks membership in
        /// a newly built `OpeningBics` list, which costs one list allocation per element tested.
        /// </summary>
        internal static bool IsOpening(Element el)
        {
            BuiltInCategory bicEl = McxElement.BuiltCategory(el);
            return OpeningBics().Contains(bicEl);
        }
        /// <summary>
        /// Matching is by `Id` only, and the input lists are not modified. `lst_int` is a deferred
        /// query that is enumerated again for each element of `els`, so the cost grows with the
        /// product of the two list sizes. Duplicates in `els` survive unless their id is excluded.
        /// </summary>
        internal static List<McElement> Exclude(List<McElement> els, List<McElement> els_exclude)
        {
            var lst_int = els_exclude.Select(x => x.Id);
            return els.Where(x => !lst_int.Contains(x.Id)).ToList();
        }
        /// <summary>
        /// Removes every element of `els` that shares the id of `exclude`, including repeated
        /// entries, and returns a new list.
        /// </summary>
        internal static List<McElement> Exclude(List<McElement> els, McElement exclude)
        {
            var exc = exclude.Id;
            return els.Where(x => exc != x.Id).ToList();
        }

        /// <summary>
        /// Middle and Location points come from the element itself, while Start and End come from
        /// its base curve. Any other `ByPointType` value falls through to the final return, so
        /// callers must handle null.
        /// </summary>
        internal static XYZ GetPointBy(McElement mcelem, ByPointType byto)
        {
            if (byto == ByPointType.Middle)
            {
                return mcelem.MidPoint();
            }
            else if (byto == ByPointType.Start)
            {
                return mcelem.BaseCurve().StartPoint();
            }
            else if (byto == ByPointType.End)
            {
                return mcelem.BaseCurve().EndPoint();
            }
            else if (byto == ByPointType.Location)
            {
                return mcelem.GetLocationPoint();
            }
            return null;
        }

        /// <summary>
        /// The bounding box is fetched before the branch, even when `sft` matches none of the three
        /// cases and `pt` is kept unchanged.
        /// </summary>
        internal static XYZ GetPointBySubFaceType(McElement mcelem, XYZ pt, BySft sft, double z_move)
        {
            var bbxyz = McxBoundingBox.GetBoundingBoxXYZ(mcelem);
            XYZ xyz = pt;
            // Side places the point at the vertical centre of the bounding box. Top and Bottom use
            // its `Max.Z` and `Min.Z`. In each case X and Y of `pt` are set with an absolute Z.
            if (sft == BySft.Side)
            {
                xyz = McxTransform.TransformZ(pt, ZType.Absolute, McxBoundingBox.MidPoint(bbxyz).Z);
            }
            else if (sft == BySft.Top)
            {
                xyz = McxTransform.TransformZ(pt, ZType.Absolute, bbxyz.Max.Z);
            }
            else if (sft == BySft.Bottom)
            {
                xyz = McxTransform.TransformZ(pt, ZType.Absolute, bbxyz.Min.Z);
            }
            // The offset is applied after the level is chosen, as a relative Z change. For
            // example, Top on a box spanning Z 0 to 10 with `z_move` 2 gives Z 10, then the
            // relative move by 2. A zero `z_move` skips the extra transform.
            if (z_move != 0)
            {
                xyz = McxTransform.TransformZ(xyz, ZType.Relative, z_move);
            }
            return xyz;
        }

        /// <summary>
        /// Markers inside `par_nameX` steer the lookup. "{this}" switches to `el_this`, "{type}"
        /// switches to the type element, and "{AsElementId}", "{AsInteger}" and "{AsDouble}" choose
        /// a raw read. "BuiltInParameter.X" selects a built-in parameter, and a name wrapped in
        /// asterisks goes to `ExtensionParameterValue`. For example, "{type}Width{AsDouble}" reads
        /// Width from the type as a double passed through `ParseRvt`. An empty string is returned
        /// when no parameter with a value is found.
        /// </summary>
        internal static string GetValue(Element el_this, McElement mcel, string par_nameX, ValueType type)
        {
            bool asElementId = false;
            bool asInteger = false;
            bool asDouble = false;

            string par_name = par_nameX;
            McElement mc_el = mcel;
            // The exact name "{this}", in any letter case, returns a link id for `el_this` itself
            // instead of a parameter value.
            if (par_name.ToLower() == "{this}")
            {
                return McxConverter.ToIdLink(el_this);
            }
            else if (par_name.ToLower().Contains("{this}"))
            {
                mc_el = el_this.ToMc();
                par_name = par_name.Replace("{this}", "");
            }

            // This test and the name passed on use the original `par_nameX`, so "*{this}Name*"
            // reaches `ExtensionParameterValue` as "{this}Name", although `mc_el` has already been
            // switched to `el_this`.
            if (par_nameX.StartsWith("*") && par_nameX.EndsWith("*"))
            {
                return ExtensionParameterValue(mc_el, par_nameX.Replace("*", ""));
            }
                
            var el = mc_el.Element;
            // When the element is not itself an `ElementType`, its type element replaces it for
            // all later lookups.
            if (par_name.ToLower().Contains("{type}"))
            {
                if (!(el is ElementType))
                {
                    el = McxElementType.GetTypeElement(el);
                }
                par_name = par_name.Replace("{type}", "");
            }

            // The three raw-read markers are removed independently. If more than one is given, the
            // order of checks further down gives priority to ElementId, then Integer, then Double.
            if (par_name.Contains("{AsElementId}"))
            {
                par_name = par_name.Replace("{AsElementId}", "");
                asElementId = true;
            }
            if (par_name.Contains("{AsInteger}"))
            {
                par_name = par_name.Replace("{AsInteger}", "");
                asInteger = true;
            }
            if (par_name.Contains("{AsDouble}"))
            {
                par_name = par_name.Replace("{AsDouble}", "");
                asDouble = true;
            }
            var bip = BuiltInParameter.INVALID;
            // The "BuiltInParameter." prefix is removed and the rest is checked with
            // `Enum.IsDefined` before parsing. An unknown name leaves `bip` as INVALID, so the
            // full text, prefix included, is then tried as an ordinary parameter name.
            if (par_name.Contains("BuiltInParameter"))
            {
                try
                {
                    if (Enum.IsDefined(typeof(BuiltInParameter), par_name.Replace("BuiltInParameter.", "")))
                    {
                        bip = (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), par_name.Replace("BuiltInParameter.", ""));
                    }
                }
                catch { }
            }
            Parameter par = null;
            if (bip != BuiltInParameter.INVALID)
            {
                par = el.get_Parameter(bip);
            }
            else
            {
                par = el.LookupParameter(par_name);
            }
            // A parameter that exists but has no value counts as missing, which lets the type
            // element's parameter be used instead.
            if (par != null)
            {
                if (!par.HasValue) par = null;
            }
            // This is the fallback to the type element, using the same built-in or by-name choice.
            // If `el` was already replaced by its type above, the lookup here starts from that
            // type.
            if (par == null && McxElementType.GetTypeElement(el) != null)
            {
                ElementType el_type1 = McxElementType.GetTypeElement(el);
                if (bip != BuiltInParameter.INVALID)
                {
                    par = el_type1.get_Parameter(bip);
                }
                else
                {
                    par = el_type1.LookupParameter(par_name);
                }
            }
            if (par != null)
            {
                // In Text mode a string parameter comes back as stored, whatever markers were
                // given. Other storage types give the display string unless a marker asks for a
                // raw value.
                if (type == ValueType.Text)
                {
                    if (par.StorageType == StorageType.String)
                    {
                        return par.AsString();
                    }
                    else
                    {
                        if (asElementId)
                            return par.AsElementId().ToString();
                        else if (asInteger)
                            return par.AsInteger().ToString();
                        else if (asDouble)
                            return ParseRvt(par.AsDouble());
                        else
                            return par.AsValueString();
                    }
                }
                else
                {
                    // Outside Text mode, the default path takes the unit-less value string, trims
                    // trailing spaces, and parses it with `ParseWin`, returning the parsed result
                    // as a string.
                    if (asElementId)
                        return par.AsElementId().ToString();
                    else if (asInteger)
                        return par.AsInteger().ToString();
                    else if (asDouble)
                        return ParseRvt(par.AsDouble());
                    else
                        return ParseWin(par.AsValueStringUnitNo().TrimEnd(' ')).ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// A null input gives a one-item list holding null rather than an empty list. Otherwise
        /// each item from `XElement.ToListObject` is kept as an `McElement` when its text converts
        /// to a valid one, and is passed to `XElement.ConvertToObject` when it does not.
        /// </summary>
        private static List<object> GetObjects(object obj)
        {
            if (obj == null)
                return new List<object> { null };
            return XElement.ToListObject(obj).Select(x =>
            {
                var mcx = x.ToString().ToMc();
                if (mcx.IsValid())
                    return mcx;
                else
                    return XElement.ConvertToObject(x);
            }).ToList();
        }

        /// <summary>
        /// Returns false only when `val` neither equals "Math__PI" nor starts with "Math.". Any
        /// other "Math." text returns true, even when no case matches, and then `result` keeps the
        /// original string.
        /// </summary>
        internal static bool IsMathValue(string val, out object result)
        {
            result = val;
            if (val == "Math__PI")
            {
                result = Math.PI;
                return true;
            }
            if (val.StartsWith("Math."))
            {
                if (val == "Math.PI")
                {
                    result = Math.PI;
                }
                else if(IsMethod(val))
                {
                    // Arguments are the signature text after `GetVariesReplace`, split on commas.
                    // The first argument is always converted with `ToFeetOrMm`, and the second
                    // only when exactly two parts exist, otherwise `y` stays 0. So a one-argument
                    // `Math.Max(3)` compares 3 with 0.
                    var _vares = GetVariesReplace(GetSignature(val)).Split(',');
                    var x = ToFeetOrMm(_vares[0]);
                    var y = 0d;
                    if(_vares.Count()==2)
                    {
                        y = ToFeetOrMm(_vares[1]);
                    }
                    
                    // Prefixes are matched with their opening parenthesis, so "Math.Atan2(",
                    // "Math.Cosh(", "Math.Log10(" and "Math.Sinh(" are not taken by the shorter
                    // names checked first.
                    if (val.StartsWith("Math.Abs("))
                    {
                        result = Math.Abs(x);
                    }
                    else if (val.StartsWith("Math.Acos("))
                    {
                        result = Math.Acos(x);
                    }
                    else if (val.StartsWith("Math.Asin("))
                    {
                        result = Math.Asin(x);
                    }
                    else if (val.StartsWith("Math.Atan("))
                    {
                        result = Math.Atan(x);
                    }
                    else if (val.StartsWith("Math.Atan2("))
                    {
                        // Unlike the other cases, the `Atan2` angle is turned into its string form
                        // and passed through `ToRvt`, so `result` is whatever that conversion
                        // returns and not a plain double.
                        result = Math.Atan2(x,y).ToString().ToRvt();
                    }
                    else if (val.StartsWith("Math.BigMul("))
                    {
                        // `BigMul` and `DivRem` read both arguments again and round them to int
                        // with `Convert.ToInt32`, which throws when the value is outside the int
                        // range. `BigMul` returns a long.
                        var a = Convert.ToInt32(ToFeetOrMm(_vares[0]));
                        var b = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                        result = Math.BigMul(a,b);
                    }
                    else if (val.StartsWith("Math.Ceiling("))
                    {
                        result = Math.Ceiling(x);
                    }
                    else if (val.StartsWith("Math.Cos("))
                    {
                        result = Math.Cos(x);
                    }
                    else if (val.StartsWith("Math.Cosh("))
                    {
                        result = Math.Cosh(x);
                    }
                    else if (val.StartsWith("Math.Exp("))
                    {
                        result = Math.Exp(x);
                    }
                    else if (val.StartsWith("Math.DivRem("))
                    {
                        var a = Convert.ToInt32(ToFeetOrMm(_vares[0]));
                        var b = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                        // Only the remainder is kept and the quotient is discarded. For example,
                        // DivRem(7, 3) gives 1. A zero divisor throws `DivideByZeroException`.
                        Math.DivRem(a, b, out var remainder);
                        result = remainder;
                    }
                    else if (val.StartsWith("Math.Floor("))
                    {
                        result = Math.Floor(x);
                    }

                    else if (val.StartsWith("Math.IEEERemainder("))
                    {
                        result = Math.IEEERemainder(x,y);
                    }
                    else if (val.StartsWith("Math.Log("))
                    {
                        result = Math.Log(x);
                    }
                    else if (val.StartsWith("Math.Log10("))
                    {
                        result = Math.Log10(x);
                    }
                    else if (val.StartsWith("Math.Max("))
                    {
                        result = Math.Max(x, y);
                    }
                    else if (val.StartsWith("Math.Min("))
                    {
                        result = Math.Min(x, y);
                    }
                    else if (val.StartsWith("Math.Pow("))
                    {
                        result = Math.Pow(x, y);
                    }
                    else if (val.StartsWith("Math.Round("))
                    {
                        // With a second argument it is rounded to an int and used as the digit
                        // count, which `Math.Round` accepts only from 0 to 15. Rounding uses the
                        // default to-even mode, so Round(2.5) gives 2.
                        if (_vares.Count() == 2)
                        {
                            var digits = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                            result = Math.Round(x, digits);
                        }
                        else
                        {
                            result = Math.Round(x);
                        }
                    }
                    else if (val.StartsWith("Math.Sign("))
                    {
                        result = Math.Sign(x);
                    }
                    else if (val.StartsWith("Math.Sin("))
                    {
                        result = Math.Sin(x);
                    }
                    else if (val.StartsWith("Math.Sinh("))
                    {
                        result = Math.Sinh(x);
                    }
                    else if (val.StartsWith("Math.Sqrt("))
                    {
                        result = Math.Sqrt(x);
                    }
                    else if (val.StartsWith("Math.Tan("))
                    {
                        result = Math.Tan(x);
                    }
                    else if (val.StartsWith("Math.Tanh("))
                    {
                        result = Math.Tanh(x);
                    }
                    else if (val.StartsWith("Math.Truncate("))
                    {
                        result = Math.Truncate(x);
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Works like the "Math." branch of `IsMathValue`, but without the "Math__PI" alias or the
        /// prefix check, and it returns true for every input. Text that is not a recognised method
        /// is left unchanged in `result`.
        /// </summary>
        internal static bool IsSystemValue(string val, out object result)
        {
            result = val;
            if (val == "Math.PI")
            {
                result = Math.PI;
            }
            else if (IsMethod(val))
            {
                // Arguments are split and converted exactly as in `IsMathValue`, with `y`
                // defaulting to 0 when there is no second argument.
                var _vares = GetVariesReplace(GetSignature(val)).Split(',');
                var x = ToFeetOrMm(_vares[0]);
                var y = 0d;
                if (_vares.Count() == 2)
                {
                    y = ToFeetOrMm(_vares[1]);
                }

                if (val.StartsWith("Math.Abs("))
                {
                    result = Math.Abs(x);
                }
                else if (val.StartsWith("Math.Acos("))
                {
                    result = Math.Acos(x);
                }
                else if (val.StartsWith("Math.Asin("))
                {
                    result = Math.Asin(x);
                }
                else if (val.StartsWith("Math.Atan("))
                {
                    result = Math.Atan(x);
                }
                else if (val.StartsWith("Math.Atan2("))
                {
                    // As in `IsMathValue`, the `Atan2` result goes through its string form and
                    // `ToRvt`, while the other functions give numbers directly.
                    result = Math.Atan2(x, y).ToString().ToRvt();
                }
                else if (val.StartsWith("Math.BigMul("))
                {
                    var a = Convert.ToInt32(ToFeetOrMm(_vares[0]));
                    var b = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                    result = Math.BigMul(a, b);
                }
                else if (val.StartsWith("Math.Ceiling("))
                {
                    result = Math.Ceiling(x);
                }
                else if (val.StartsWith("Math.Cos("))
                {
                    result = Math.Cos(x);
                }
                else if (val.StartsWith("Math.Cosh("))
                {
                    result = Math.Cosh(x);
                }
                else if (val.StartsWith("Math.Exp("))
                {
                    result = Math.Exp(x);
                }
                else if (val.StartsWith("Math.DivRem("))
                {
                    var a = Convert.ToInt32(ToFeetOrMm(_vares[0]));
                    var b = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                    Math.DivRem(a, b, out var remainder);
                    result = remainder;
                }
                else if (val.StartsWith("Math.Floor("))
                {
                    result = Math.Floor(x);
                }

                else if (val.StartsWith("Math.IEEERemainder("))
                {
                    result = Math.IEEERemainder(x, y);
                }
                else if (val.StartsWith("Math.Log("))
                {
                    result = Math.Log(x);
                }
                else if (val.StartsWith("Math.Log10("))
                {
                    result = Math.Log10(x);
                }
                else if (val.StartsWith("Math.Max("))
                {
                    result = Math.Max(x, y);
                }
                else if (val.StartsWith("Math.Min("))
                {
                    result = Math.Min(x, y);
                }
                else if (val.StartsWith("Math.Pow("))
                {
                    result = Math.Pow(x, y);
                }
                else if (val.StartsWith("Math.Round("))
                {
                    if (_vares.Count() == 2)
                    {
                        var digits = Convert.ToInt32(ToFeetOrMm(_vares[1]));
                        result = Math.Round(x, digits);
                    }
                    else
                    {
                        result = Math.Round(x);
                    }
                }
                else if (val.StartsWith("Math.Sign("))
                {
                    result = Math.Sign(x);
                }
                else if (val.StartsWith("Math.Sin("))
                {
                    result = Math.Sin(x);
                }
                else if (val.StartsWith("Math.Sinh("))
                {
                    result = Math.Sinh(x);
                }
                else if (val.StartsWith("Math.Sqrt("))
                {
                    result = Math.Sqrt(x);
                }
                else if (val.StartsWith("Math.Tan("))
                {
                    result = Math.Tan(x);
                }
                else if (val.StartsWith("Math.Tanh("))
                {
                    result = Math.Tanh(x);
                }
                else if (val.StartsWith("Math.Truncate("))
                {
                    result = Math.Truncate(x);
                }
            }
            return true;
        }
        /// <summary>
        /// Finds a public instance property by name and converts `value` to its type. For a
        /// nullable property the underlying type is used, so "5" assigned to an int? becomes 5. A
        /// missing property makes `propertyInfo` null and the next line throws. Values
        /// `Convert.ChangeType` cannot convert throw as well.
        /// </summary>
        internal static void SetPropertyValue(Object p_object, string p_propertyName, object value)
        {
            var propertyInfo = p_object.GetType().GetProperty(p_propertyName);
            Type t = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;
            object safeValue = (value == null) ? null : Convert.ChangeType(value, t);
            propertyInfo.SetValue(p_object, safeValue, null);
        }
        /// <summary>
        /// Reads a public instance property by name through reflection. An unknown name makes
        /// `GetProperty` return null, so the call throws instead of returning null.
        /// </summary>
        internal static object GetPropertyValue(Object p_object, string p_propertyName)
        {
            return p_object.GetType().GetProperty(p_propertyName).GetValue(p_object, null);
        }
    }
}

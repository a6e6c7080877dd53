/*
 * Evaluates formula text for Revit elements and supplies the string helpers that split and test
 * its condition syntax. GetFormulaValue is the main path: it fills [parameter] segments through
 * GetValue and <property> segments through GetValueProperty. It then replaces named {variables},
 * fills positional {0}-style items from the result list and finally puts the object's id in for
 * {x}. Shared static state is read and written along the way: Settings._break_process stops
 * evaluation, every evaluated object is appended to Properties.lst_obj_all_formula, and the first
 * entry of _lst_McElementExtVar holds the variable and function tables that GetVariesReplace reads
 * and GetFunctionString fills. The unit helpers turn suffixes such as ".mm" or ".rad" into numbers
 * or parser multiplications. The Regex helpers mask ':' or a separator inside parentheses so that
 * later splits skip function arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Quavevia.Proc.Resources;
namespace Quavevia.Proc
{

    public partial class Properties
    {

        #region MathUnit_Parser
        /// <summary>
        /// Rewrites a value ending in a unit suffix into a multiplication the expression parser can
        /// evaluate. The suffix becomes "*" followed by the converter applied to 1, so "5.mm" turns
        /// into "5*" plus the text of McxConverter.ToMm(1). Only the first branch whose suffix
        /// matches the end of the text runs. Text with no known suffix comes back unchanged. The
        /// factor is written with the current culture's ToString.
        /// </summary>
        public static string MathUnitConvertToParser(string val)
        {
            string result = val;

            if(val.EndsWith(".ft") | val.EndsWith(".ToFt()"))
            {
                //.ft to value ft
                string value = McxConverter.ToFt(1).ToString();
                // Replace acts on every occurrence of the suffix in the string, not only the
                // trailing one.
                result = result.Replace(".ft", "*" + value).Replace(".ToFt()", "*" + value);
            }
            else if (val.EndsWith(".ft2") | val.EndsWith(".ToFt2()"))
            {
                //.ft2 to value ft2
                string value = McxConverter.ToFt2(1d).ToString();
                result = result.Replace(".ft2", "*" + value).Replace(".ToFt2()", "*" + value);

            }
            else if (val.EndsWith(".ft3") | val.EndsWith(".ToFt3()"))
            {
                //.ft3 to value ft3
                string value = McxConverter.ToFt3(1d).ToString();
                result = result.Replace(".ft3", "*" + value).Replace(".ToFt3()", "*" + value);
            }
            else if (val.EndsWith(".mm") | val.EndsWith(".ToMm()"))
            {
                //.mm to value mm
                string value = McxConverter.ToMm(1d).ToString();
                result = result.Replace(".mm", "*" + value).Replace(".ToMm()", "*" + value);

            }else if (val.EndsWith(".m") | val.EndsWith(".ToM()"))
            {
                //.m to value m
                string value = McxConverter.ToM(1d).ToString();
                result = result.Replace(".m", "*" + value).Replace(".ToM()", "*" + value);

            }
            else if (val.EndsWith(".m2") | val.EndsWith(".ToM2()"))
            {
                //.m2 to value m2
                string value = McxConverter.ToM2(1d).ToString();
                result = result.Replace(".m2", "*" + value).Replace(".ToM2()", "*" + value);
            }
            else if (val.EndsWith(".m3") | val.EndsWith(".ToM3()"))
            {
                //.m3 to value m3
                string value = McxConverter.ToM3(1d).ToString();
                result = result.Replace(".m3", "*" + value).Replace(".ToM3()", "*" + value);
            }
            else if (val.EndsWith(".rad") | val.EndsWith(".ToRadians()"))
            {
                //.rad to rad
                string value = McxMath.DegreesToRadians(1d).ToString();
                // ".rad" multiplies by DegreesToRadians(1), so the number in front of it is read
                // as degrees, while ".deg" below reads it as radians.
                result = result.Replace(".rad", "*" + value).Replace(".ToRadians()", "*" + value);
            }
            else if (val.EndsWith(".deg") | val.EndsWith(".ToDegrees()"))
            {
                //.deg to deg
                string value = McxMath.RadiansToDegrees(1d).ToString();
                result = result.Replace(".deg", "*" + value).Replace(".ToDegrees()", "*" + value);
            }
            return result;
        }

        /// <summary>
        /// Strips a unit suffix and normalises the remaining number with McString.ToWin. It then
        /// parses the number and passes it through the matching converter, so "2.5.mm" becomes
        /// "2.5" and returns McxConverter.ToMm(2.5). Text without a suffix is parsed as it stands.
        /// A parse failure in any branch falls through to the exception at the end, and nothing is
        /// returned silently.
        /// </summary>
        public static double ToFeetOrMm(string val)
        {
            // ".ft2" and ".ft3" are tested before ".ft". These suffixes differ in their last
            // character, so a value ending in ".ft2" never matches the ".ft" test either way.
            if (val.EndsWith(".ft2") | val.EndsWith(".ToFt2()"))
            {
                val = val.Replace(".ft2", "").Replace(".ToFt2()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToFt2(value);
                }
            }
            else if (val.EndsWith(".ft3") | val.EndsWith(".ToFt3()"))
            {
                val = val.Replace(".ToFt3()", "").Replace(".ft3", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToFt3(value);
                }
            }
            else if (val.EndsWith(".ft") | val.EndsWith(".ToFt()"))
            {
                val = val.Replace(".ToFt()", "").Replace(".ft", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                { 
                    return McxConverter.ToFt(value);
                }
            }
            else if (val.EndsWith(".mm") | val.EndsWith(".ToMm()"))
            {
                val = val.Replace(".mm", "").Replace(".ToMm()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToMm(value);
                }
            }
            else if (val.EndsWith(".m") | val.EndsWith(".ToM()"))
            {
                val = val.Replace(".m", "").Replace(".ToM()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToM(value);
                }
            }
            else if (val.EndsWith(".m2") | val.EndsWith(".ToM2()"))
            {
                val = val.Replace(".m2", "").Replace(".ToM2()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToM2(value);
                }
            }
            else if (val.EndsWith(".m3") | val.EndsWith(".ToM3()"))
            {
                val = val.Replace(".m3", "").Replace(".ToM3()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxConverter.ToM3(value);
                }
            }
            else if (val.EndsWith(".rad") | val.EndsWith(".ToRadians()"))
            {
                // "180.rad" yields DegreesToRadians(180), the same degrees-in reading as
                // MathUnitConvertToParser.
                val = val.Replace(".rad", "").Replace(".ToRadians()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxMath.DegreesToRadians(value);
                }
            }
            else if (val.EndsWith(".deg") | val.EndsWith(".ToDegrees()"))
            {
                val = val.Replace(".deg", "").Replace(".ToDegrees()", "");
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return McxMath.RadiansToDegrees(value);
                }
            }
            else
            {
                if (double.TryParse(McString.ToWin(val), out double value))
                {
                    return value;
                }
            }
            // The message shows val after its suffix was removed, so it holds the text that failed
            // to parse.
            throw new Exception("TryParse double:" + val + "=null");
        }

        /// <summary>
        /// Builds the evaluated text for one formula piece against obj, with el_this as the host
        /// element. Bracketed parameters are filled first, then angle-bracket properties, then
        /// variables, positional result items and {x}. It returns "" at once when processing has
        /// been stopped.
        /// </summary>
        internal static string GetFormulaValue(McElement el_this, object obj, string text_par, ValueType type, List<string> result )
        {
            if(Settings._break_process == true)
            {
                return "";
            }

            // Text with neither parameter nor property markers that is exactly a variable, or
            // exactly "{x}", is answered here without converting obj. Any other plain text goes on
            // down the full path.
            if (!Properties.IsContainsProperty(text_par) & !Properties.IsContainsParameter(text_par))
            {
                if (Properties.IsEqualVariable(text_par))
                {
                    return Properties.GetVariesReplace(text_par);
                }
                else if (Properties.IsEqualX(text_par))
                {
                    return XElement.Id(obj);
                }
            }
            obj = XElement.ConvertToObject(obj);

            // A string object becomes an McElement only when parameters must be read from it.
            if (obj is string && Properties.IsContainsParameter(text_par))
            {
                obj = McxElement.ToMc((string)obj);
            }

            // Every object reaching this point is appended to the shared static list, once per
            // call.
            Properties.lst_obj_all_formula.Add(obj);

            //text_par parameter value
            string valx = "";
            if (Properties.IsContainsParameter(text_par))
            {
                // "A[Width]B" splits into "A", "Width", "B". The odd indexes are always the texts
                // that were inside brackets.
                List<string> brackets = text_par.Split(new string[] { "[", "]" }, StringSplitOptions.None).ToList();
                for (int i = 0; i < brackets.Count; i++)
                {
                    string text_brackets = brackets[i];
                    if (i % 2 == 1)
                    {
                        // If obj is neither McElement nor Element, the bracket text adds nothing
                        // to valx.
                        if (obj is McElement)
                        {
                            valx += Properties.GetValue(el_this.Element, (McElement)obj, text_brackets, type);
                        }
                        else if (obj is Element)
                        {
                            valx += Properties.GetValue(el_this.Element, new McElement((Element)obj), text_brackets, type);
                        }
                    }
                    else
                    {
                        valx += text_brackets;
                    }
                }
            }
            else
            {
                if (Properties.IsEqualVariable(text_par))
                {
                    valx = Properties.GetVariesReplace(text_par);
                }
                else
                {
                    valx = text_par;
                }
            }

            //text_par property value
            if (Properties.IsContainsProperty(valx))
            {
               // An McElement that fails McxElement.IsValid is passed on as null, so
               // GetValueProperty receives no element for it.
               object obj1 = obj;
               if (obj is McElement)
                {
                    if (McxElement.IsValid((McElement)obj))
                    {
                        obj1 = (McElement)obj;
                    }
                    else
                    {
                        obj1 = null;
                    }
                }
                List<string> lst_brackets = Properties.GetAngleBrackets(valx);
                if (lst_brackets.Count > 0)
                {
                    // This runs only when the listed segments do not together span the whole text.
                    // Each segment keeps its outer '<' and '>', and its inner ones become '‹' and
                    // '›'.
                    if (lst_brackets.Sum(x => x.Length) != valx.Count())
                    {
                        foreach (string text_brackets in lst_brackets)
                        {
                            // The segment "<a<b>>" becomes "<a‹b›>", so the split below yields
                            // "a‹b›" as one property text.
                            valx = valx.Replace(text_brackets, "<" + text_brackets.Substring(1, text_brackets.Length - 2).Replace("<", "‹").Replace(">", "›") + ">");

                        }

                    }
                }

                // After the split the odd indexes are the property texts, which are evaluated. The
                // even ones are copied literally.
                List<string> splitvalx = valx.Split(new string[] { "<", ">" }, StringSplitOptions.None).ToList();
                if (splitvalx.Count > 0)
                {
                    valx = "";
                    for (int i = 0; i < splitvalx.Count; i++)
                    {
                        string text_sub = splitvalx[i];
                        if (i % 2 == 1)
                        {
                            string st = Properties.GetValueProperty(el_this.Element, obj1, text_sub, type);
                            valx += st;
                        }
                        else
                        {
                            valx += text_sub;
                        }
                    }
                }
            }
            // The order matters. GetVarResult keeps {x} intact, so GetXResult can still put in the
            // object's id afterwards.
            valx = Properties.GetVariesReplace(valx);
            valx = Properties.GetVarResult(valx, result);
            valx = Properties.GetXResult(valx, XElement.Id(obj));
            return valx;
        }
        #endregion MathUnit_Parser  

        #region GetConditions

        /// <summary>
        /// Removes a leading "Type." prefix and splits the rest into alternatives on a pipe. The
        /// first N characters are cut off, where N is the prefix length, so "Name.a | b" gives "a",
        /// "b".
        /// </summary>
        internal static List<string> GetEqual(string valx, SubAtom type)
        {
            string value = valx;
            if (value.Contains(type.ToString() + "."))
            {
                value = value.Substring((type.ToString() + ".").Count());
            }
            // Only the first matching pipe form is used as the separator, so "a | b|c" splits into
            // "a" and "b|c".
            if (value.Contains(" | "))
            {
                return value.Split(new string[] { " | " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains("| "))
            {
                return value.Split(new string[] { "| " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains(" |"))
            {
                return value.Split(new string[] { " |" }, StringSplitOptions.None).ToList();
            }
            else
            {
                return value.Split(new string[] { "|" }, StringSplitOptions.None).ToList();
            }
        }
        /// <summary>
        /// Same prefix removal and pipe splitting as the SubAtom overload.
        /// </summary>
        internal static List<string> GetEqual(string valx, SubAtomProp type)
        {
            string value = valx;
            if (value.Contains(type.ToString() + "."))
            {
                value = value.Substring((type.ToString() + ".").Count());
            }
            if (value.Contains(" | "))
            {
                return value.Split(new string[] { " | " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains("| "))
            {
                return value.Split(new string[] { "| " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains(" |"))
            {
                return value.Split(new string[] { " |" }, StringSplitOptions.None).ToList();
            }
            else
            {
                return value.Split(new string[] { "|" }, StringSplitOptions.None).ToList();
            }
        }

        /// <summary>
        /// Pipe splitting without a prefix, with the same preference: " | " first, then "| ", " |"
        /// and "|".
        /// </summary>
        public static List<string> GetAndOr(string valx)
        {
            string value = valx;
            if (value.Contains(" | "))
            {
                return value.Split(new string[] { " | " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains("| "))
            {
                return value.Split(new string[] { "| " }, StringSplitOptions.None).ToList();
            }
            else if (value.Contains(" |"))
            {
                return value.Split(new string[] { " |" }, StringSplitOptions.None).ToList();
            }
            else
            {
                return value.Split(new string[] { "|" }, StringSplitOptions.None).ToList();
            }
        }
        /// <summary>
        /// All four tests come down to the text containing "|", so any pipe makes this true.
        /// </summary>
        public static bool IsOr(string val)
        {
            if (val.Contains(" | "))
            {
                return true;
            }
            else if (val.Contains("| "))
            {
                return true;
            }
            else if (val.Contains(" |"))
            {
                return true;
            }
            else if (val.Contains("|"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// As with IsOr, any '&amp;' anywhere makes this true.
        /// </summary>
        public static bool IsAnd(string val)
        {
            if (val.Contains(" & "))
            {
                return true;
            }
            else if (val.Contains("& "))
            {
                return true;
            }
            else if (val.Contains(" &"))
            {
                return true;
            }
            else if (val.Contains("&"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Splits on the first ampersand form present, so "a &amp; b&amp;c" gives "a" and
        /// "b&amp;c".
        /// </summary>
        public static List<string> And(string val)
        {
            if (val.Contains(" & "))
            {
                return val.Split(new string[] { " & " }, StringSplitOptions.None).ToList();
            }
            else if (val.Contains("& "))
            {
                return val.Split(new string[] { "& " }, StringSplitOptions.None).ToList();
            }
            else if (val.Contains(" &"))
            {
                return val.Split(new string[] { " &" }, StringSplitOptions.None).ToList();
            }
            else
            {
                return val.Split(new string[] { "&" }, StringSplitOptions.None).ToList();
            }
        }

        internal static double ParseWin(string value)
        {
            if (double.TryParse(Properties.ToDoubleWin(value), out var value2))
            {
                return value2;
            }

            // The message comes from a localised resource, formatted with the original text.
            throw new ArithmeticException(string.Format(McLanguage.Get(UText.не_удалось_преобразовать), value));

        }

        internal static bool IsRvtSeparator(string value)
        {
            return value.Contains(Quavevia.Revit.DB.McConstant.Rvt_Separator);
        }

        /// <summary>
        /// Formats with the current culture and then swaps the Windows decimal separator for the
        /// Revit one. The decimal overload below does the same.
        /// </summary>
        internal static string ParseRvt(double value)
        {
            return value.ToString().Replace(Quavevia.Revit.DB.McConstant.Win_Separator, Quavevia.Revit.DB.McConstant.Rvt_Separator);
        }
        internal static string ParseRvt(decimal value)
        {
            return value.ToString().Replace(Quavevia.Revit.DB.McConstant.Win_Separator, Quavevia.Revit.DB.McConstant.Rvt_Separator);
        }

        /// <summary>
        /// Both parentheses must be present somewhere in the text; their order is not checked.
        /// </summary>
        internal static bool IsSignature(string str)
        {
            return str.Contains("(") & str.Contains(")");
        }
        /// <summary>
        /// Returns the text between "Type(" and the last character. With type Name, "Name(abc)"
        /// splits into "" and "abc)", and dropping the final ')' gives "abc".
        /// </summary>
        internal static string GetSignature(string str, SubAtom type, List<string> result, string ValueX)
        {
            try
            {
                #region Signature
                if (result.Count == 0)
                {
                    result = new List<string>() { ValueX };
                }
                string prop = "";
                // Invalid uses the bare "(" as the marker.
                if (type == SubAtom.Invalid)
                {
                    prop = "";
                }
                else
                {
                    prop = type.ToString();
                }
                // Index 1 is missing when the marker is absent. The exception is caught below,
                // logged, and "" is returned.
                string value = str.Split(new string[] { prop + "(" }, StringSplitOptions.None)[1];
                value = value.Substring(0, value.Length - 1);


                return value;
                #endregion
            }
            catch
            {
                NLogU.SetLogger("str=" + str + ":type=" + type.ToString() + " : ValueX=" + ValueX);
                return "";

            }
        }
        internal static string GetSignature(string str, SubAtomE type, List<string> result, string ValueX)
        {
            try
            {
                #region Signature
                // When the caller passes an empty list, ValueX becomes the only format argument
                // for GetFormat. The new list stays local, and the caller's list is not changed.
                if (result.Count == 0)
                {
                    result = new List<string>() { ValueX };
                }
                string prop = "";
                if (type == SubAtomE.Invalid)
                {
                    prop = "";
                }
                else
                {
                    prop = type.ToString();
                }
                string value = str.Split(new string[] { prop + "(" }, StringSplitOptions.None)[1];
                value = value.Substring(0, value.Length - 1);
                // The argument text is formatted as ValueType.Text with the result values before
                // it is returned.
                value = GetFormat(value, result, ValueType.Text);


                return value;
                #endregion
            }
            catch
            {
                NLogU.SetLogger("str=" + str + ":type=" + type.ToString() + " : ValueX=" + ValueX);
                return "";

            }
        }
        /// <summary>
        /// Same extraction and formatting as the SubAtomE overload, keyed on a SubAtomProp name.
        /// </summary>
        internal static string GetSignature(string str, SubAtomProp type, List<string> result, string ValueX)
        {
            try
            {
                #region Signature
                if (result.Count == 0)
                {
                    result = new List<string>() { ValueX };
                }
                string prop = "";
                if (type == SubAtomProp.Invalid)
                {
                    prop = "";
                }
                else
                {
                    prop = type.ToString();
                }
                string value = str.Split(new string[] { prop + "(" }, StringSplitOptions.None)[1];
                value = value.Substring(0, value.Length - 1);
                value = GetFormat(value, result, ValueType.Text);


                return value;
                #endregion
            }
            catch
            {
                NLogU.SetLogger("str=" + str + ":type=" + type.ToString() + " : ValueX=" + ValueX);
                return "";

            }
        }

        /// <summary>
        /// Text before the first '('. Without a '(' the whole string is returned.
        /// </summary>
        internal static string GetPropertyName(string str)
        {
            return str.Split(new string[] { "(" }, StringSplitOptions.None)[0];
        }
        
        /// <summary>
        /// Takes the argument of "Type.Contains(...)" and splits it on separator. An empty
        /// separator returns it as a single item.
        /// </summary>
        internal static List<string> GetContains(string str, SubAtom type, string separator)
        {
            // TrimEnd removes every trailing ')', not just one. An argument that itself ends in
            // ')' loses that character too.
            string value = str.Split(new string[] { type.ToString() + ".Contains(" }, StringSplitOptions.None)[1].TrimEnd(')');
            if (separator != "")
            {
                return value.Split(new string[] { separator }, StringSplitOptions.None).ToList();
            }
            return new List<string>() { value };
        }
        internal static List<string> GetContains(string str, SubAtomProp type, string separator)
        {
            string value = str.Split(new string[] { type.ToString() + ".Contains(" }, StringSplitOptions.None)[1].TrimEnd(')');
            if (separator != "")
            {
                return value.Split(new string[] { separator }, StringSplitOptions.None).ToList();
            }
            return new List<string>() { value };
        }

        /// <summary>
        /// Same extraction as the list overload, returned unsplit.
        /// </summary>
        internal static string GetContains(string str, SubAtom type)
        {
            return str.Split(new string[] { type.ToString() + ".Contains(" }, StringSplitOptions.None)[1].TrimEnd(')');
        }
        internal static string GetContains(string str, SubAtomProp type)
        {
            return str.Split(new string[] { type.ToString() + ".Contains(" }, StringSplitOptions.None)[1].TrimEnd(')');
        }
        /// <summary>
        /// Takes the argument of "Type.EndsWith(...)". It trims trailing ')' and splits as
        /// GetContains does.
        /// </summary>
        internal static List<string> GetEndsWith(string str, SubAtom type, string separator)
        {
            string value = str.Split(new string[] { type.ToString() + ".EndsWith(" }, StringSplitOptions.None)[1].TrimEnd(')');
            if (separator != "")
            {
                return value.Split(new string[] { separator }, StringSplitOptions.None).ToList();
            }
            return new List<string>() { value };
        }
        internal static string GetEndsWith(string str, SubAtom type)
        {
            return str.Split(new string[] { type.ToString() + ".EndsWith(" }, StringSplitOptions.None)[1].TrimEnd(')');
        }

        /// <summary>
        /// Takes the argument of "Type.StartsWith(...)". It trims trailing ')' and splits on
        /// separator when one is given.
        /// </summary>
        internal static List<string> GetStartWith(string str, SubAtom type, string separator)
        {
            string value = str.Split(new string[] { type.ToString() + ".StartsWith(" }, StringSplitOptions.None)[1].TrimEnd(')');
            if (separator != "")
            {
                return value.Split(new string[] { separator }, StringSplitOptions.None).ToList();
            }
            return new List<string>() { value };
        }
        /// <summary>
        /// Unlike the list overload, this drops exactly one last character instead of trimming all
        /// trailing ')'.
        /// </summary>
        internal static string GetStartWith(string str, SubAtom type)
        {
            string value = str.Split(new string[] { type.ToString() + ".StartsWith(" }, StringSplitOptions.None)[1];
            value = value.Substring(0, value.Length - 1);
            return value;
        }
        /// <summary>
        /// Argument of "Type(...)" with one closing character dropped, split on separator when one
        /// is given.
        /// </summary>
        internal static List<string> GetSignatureList(string str, SubAtom type, string separator)
        {
            string value = str.Split(new string[] { type.ToString() + "(" }, StringSplitOptions.None)[1];
            value = value.Substring(0, value.Length - 1);
            if (separator != "")
            {
                return value.Split(new string[] { separator }, StringSplitOptions.None).ToList();
            }
            return new List<string>() { value };
        }


        /// <summary>
        /// The text between the first and second '(' minus its last character. With "Name(abc)"
        /// segment 1 is "abc)", so this expects a single '('.
        /// </summary>
        internal static string GetSignature(string str)
        {
            string value = str.Split(new string[] { "(" }, StringSplitOptions.None)[1];
            value = value.Substring(0, value.Length - 1);
            return value;
        }

        /// <summary>
        /// Rewrites each "&lt;var name formula&gt;" block into "&lt;var_start
        /// name&gt;:formula:&lt;var_end name&gt;". Other angle-bracket blocks are left alone.
        /// </summary>
        internal static string GetVariableString(string str)
        {


            // Balancing groups count nested '<' and '>', so each match is an outermost bracketed
            // block with its inner brackets included.
            string pattern2 = @"\<([^<>]+|(?<Level>\<)|(?<-Level>\>))+(?(Level)(?!))\>";
            try
            {
                // A 0.5 second match timeout limits the time spent on long or deeply nested input.
                Regex reg2 = new Regex(pattern2, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                List<string> match2 = reg2.Matches(str).Cast<Match>().Select(x => x.Value).ToList();
                foreach (string val in match2)
                {
                    //the <var ...
                    try
                    {
                        // A failure for one match is swallowed by the inner catch, and that match
                        // stays unchanged.
                        if (val.StartsWith("<var"))
                        {
                            string varname = McString.Split(val, " ")[1];

                            // The offset 6 covers "<var " (five characters) plus the space after
                            // the name. "<var a 1+2>" gives "1+2>", and the trailing '>' is then
                            // dropped.
                            string funformula = val.Substring((varname).Count() + 6);
                            string res = "<var_start " + varname + ">➝" + funformula.Substring(0, funformula.Length - 1);
                            res += "➝<var_end " + varname + ">";
                            str = str.Replace(val, res);
                            // This turns every '➝' in the whole string into ':', not only those
                            // just added.
                            str = str.Replace("➝", ":");
                        }
                    }
                    catch { }
                }
                return str;
            }
            catch (RegexMatchTimeoutException ex)
            {
                // On timeout the text is returned with the exception message in front, not thrown.
                return ex.Message + ": " + str;
            }
        }
        /// <summary>
        /// Removes each "&lt;fun name text&gt;:" definition from the string and records text under
        /// "{name}" in the first extension entry's function table. "&lt;fun f a+b&gt;:rest" leaves
        /// "rest" and stores "{f}" as "a+b".
        /// </summary>
        internal static string GetFunctionString(string str)
        {
            while (str.Contains("<fun "))
            {

                int start_ind = str.IndexOf("<fun ");
                string v_name = McString.Split(str.Substring(start_ind + 5), " ")[0];
                // A ">:" must follow each "<fun ". Otherwise IndexOf gives -1 and Substring
                // throws.
                int end_index = str.IndexOf(">:", start_ind);
                string functext = str.Substring(start_ind + 5 + v_name.Length + 1, end_index - (start_ind + 5 + v_name.Length + 1));
                // Removing the matched definition is what lets the loop end.
                str = str.Replace("<fun " + v_name + " " + functext + ">:", "");
                _lst_McElementExtVar.First()._lst_functions_values.Add("{" + v_name + "}", functext);
            }
            return str;
        }

        internal static bool IsDotProperty(string str)
        {
            return str.Contains(".");
        }
        /// <summary>
        /// Only for the Id type. It drops the two characters of ")." when the text has parentheses,
        /// and otherwise the "Id." prefix, so "Id.Name" gives "Name".
        /// </summary>
        internal static string GetSignatureByDot(string str, SubAtom type)
        {
            if (str.Contains(".") & type.ToString() == "Id")
            {
                if (IsSignature(str))
                {
                    return str.Substring((").").Count());
                }
                return str.Substring((type.ToString() + ".").Count());
            }
            return str;

        }
        /// <summary>
        /// Same trimming as the SubAtom overload, comparing the enum value directly.
        /// </summary>
        internal static string GetSignatureByDot(string str, SubAtomE type)
        {
            if (str.Contains(".") & type == SubAtomE.Id)
            {
                if (IsSignature(str))
                {
                    return str.Substring((").").Count());
                }
                return str.Substring((type.ToString() + ".").Count());
            }
            return str;

        }
        /// <summary>
        /// Puts '•' in place of the separator so McxElement.ToMcList receives '•'-joined text.
        /// </summary>
        internal static List<McElement> ToElements(string str, string separator)
        {
            return McxElement.ToMcList(str.Replace(separator, "•"));
        }
        internal static List<McElement> ToElements(string str)
        {
            return McxElement.ToMcList(str);
        }
        /// <summary>
        /// Splits on '•', the same joiner that ToElements produces.
        /// </summary>
        internal static List<string> ToListText(string str)
        {
            return str.Split('•').ToList();
        }

        internal static bool IsContainsOrAnd(string value, List<string> lst_contains, bool isAnd)
        {
            if (isAnd == true)
            {
                return IsContainsAnd(value, lst_contains);
            }
            else
            {
                return IsContainsOr(value, lst_contains);
            }
        }
        /// <summary>
        /// True on the first item found as a substring. An empty list gives false.
        /// </summary>
        internal static bool IsContainsOr(string value, List<string> lst_contains)
        {
            foreach (string item in lst_contains)
            {
                if (value.Contains(item))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// False on the first missing item. An empty list gives true.
        /// </summary>
        internal static bool IsContainsAnd(string value, List<string> lst_contains)
        {
            foreach (string item in lst_contains)
            {
                if (!value.Contains(item))
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Pipes take precedence over ampersands, so "a | b &amp; c" returns " | ". It returns ""
        /// when neither is present.
        /// </summary>
        internal static string SymbolOrAnd(string str)
        {
            if (str.Contains(" | "))
            {
                return " | ";
            }
            else if (str.Contains("|"))
            {
                return "|";
            }
            if (str.Contains(" & "))
            {
                return " & ";
            }
            else if (str.Contains("&"))
            {
                return "&";
            }
            return "";
        }

        /// <summary>
        /// Masks ':' inside each outermost balanced parenthesis group as '➝', so a later split on
        /// ':' leaves function arguments whole. "a:f(b:c)" becomes "a:f(b➝c)".
        /// </summary>
        internal static string RegexSubFunction(string incomingValue)
        {
            string pattern = @"\(([^()]+|(?<Level>\()|(?<-Level>\)))+(?(Level)(?!))\)";
            try
            {
                Regex reg2 = new Regex(pattern, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                List<string> match2 = reg2.Matches(incomingValue).Cast<Match>().Select(x => x.Value).ToList();
                foreach (string val in match2)
                {
                    incomingValue = incomingValue.Replace(val, val.Replace(":", "➝"));
                }
                return incomingValue;
            }
            catch (RegexMatchTimeoutException)
            {
                // A timeout is rethrown with the input text as its message.
                throw new RegexMatchTimeoutException(incomingValue);
            }

        }

        /// <summary>
        /// Reverses the masking and also turns '♦' into ':'.
        /// </summary>
        internal static string RegexSubReset(string str)
        {
            return str.Replace("➝", ":").Replace("♦", ":");
        }

        /// <summary>
        /// Same masking with a caller-chosen separator instead of ':'.
        /// </summary>
        internal static string RegexSubFunction(string incomingValue, string separator)
        {
            string pattern = @"\(([^()]+|(?<Level>\()|(?<-Level>\)))+(?(Level)(?!))\)";
            try
            {
                Regex reg2 = new Regex(pattern, RegexOptions.None, TimeSpan.FromSeconds(0.5));
                List<string> match2 = reg2.Matches(incomingValue).Cast<Match>().Select(x => x.Value).ToList();
                foreach (string val in match2)
                {
                    incomingValue = incomingValue.Replace(val, val.Replace(separator, "➝"));
                }
                return incomingValue;
            }
            catch (RegexMatchTimeoutException)
            {
                throw new RegexMatchTimeoutException(incomingValue);
            }
        }
        /// <summary>
        /// Only '➝' is restored here. '♦' is left as it is.
        /// </summary>
        internal static string RegexSubReset(string str, string separator)
        {
            return str.Replace("➝", separator);
        }

        /// <summary>
        /// Removes the reserved placeholders first, so "{type}" alone gives false and "{w}" gives
        /// true.
        /// </summary>
        internal static bool IsContainsVariable(string sign)
        {
            sign = sign.
                Replace("{type}", "").
                Replace("{AsElementId}", "").
                Replace("{AsInteger}", "").
                Replace("{AsDouble}", "").
                Replace("{AsString}", "").
                Replace("{this}", "").
                Replace("{x}", "").
                Replace("{separator}", "")
                ;
            if (sign.Contains("{")&sign.Contains("}"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for text wholly wrapped in braces, except "{x}".
        /// </summary>
        internal static bool IsEqualVariable(string sign)
        {
            if (sign.StartsWith("{") & sign.EndsWith("}"))
            {
                if (!IsEqualX(sign))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Parentheses anywhere count as a method call. The "{x}" test excludes only that exact
        /// text.
        /// </summary>
        internal static bool IsMethod(string sign)
        {
            if (sign.Contains("(") & sign.Contains(")"))
            {
                if (!IsEqualX(sign))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        internal static bool IsEqualX(string sign)
        {
            if (sign=="{x}")
            {
                return true;
            }
            return false;
        }
        internal static bool IsEqualThis(string sign)
        {
            if (sign == "{this}")
            {
                return true;
            }
            return false;
        }
        internal static bool IsContainsThis(string sign)
        {
            if (sign.Contains("{this}"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Recognises text that starts with the "(Object)" prefix.
        /// </summary>
        internal static bool IsXObject(string sign)
        {
            if (sign.StartsWith("(Object)"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Cuts toward zero at the given number of decimals. With x 1.239 and precision 2 the steps
        /// are 123.9, then 123, then 1.23.
        /// </summary>
        private static double TruncateTo(double x, int precision)
        {
            double pow = Math.Pow(10, precision);
            return Math.Truncate(x * pow) / pow;
        }
        /// <summary>
        /// Runs only when an unreserved {…} placeholder is present. It then replaces every key of
        /// the first extension entry's variable table with its value.
        /// </summary>
        internal static string GetVariesReplace(string sign) {

            if (IsContainsVariable(sign) )
            {
                // First() throws InvalidOperationException if _lst_McElementExtVar is empty.
                if (_lst_McElementExtVar.First()._lst_variables_values.Count > 0)
                {
                    foreach (string key in _lst_McElementExtVar.First()._lst_variables_values.Keys)
                    {
                        if (_lst_McElementExtVar.First()._lst_variables_values.ContainsKey(key))
                        {
                            // Keys are replaced one after another, so a value inserted earlier can
                            // itself be matched by a later key.
                            sign = sign.Replace(key, _lst_McElementExtVar.First()._lst_variables_values[key]);
                        }
                    }
                }
            }
            return sign;
        }
        internal static string GetXResult(string sign, string item)
        {
            return sign.Replace("{x}", item); 
        }
        /// <summary>
        /// Fills positional items such as {0} and {1} from result while keeping the reserved
        /// placeholders. "{0}+{type}" with result ["5"] gives "5+{type}".
        /// </summary>
        internal static string GetVarResult(string sign, List<string> result) {
            // The reserved placeholders are hidden first, because String.Format would read
            // "{type}" as an invalid format item.
            sign = sign.
                Replace("{type}", "|||type|||").
                Replace("{AsElementId}", "|||AsElementId|||").
                Replace("{AsInteger}", "|||AsInteger|||").
                Replace("{AsDouble}", "|||AsDouble|||").
                Replace("{AsString}", "|||AsString|||").
                Replace("{this}", "|||this|||").
                Replace("{x}", "|||x|||").
                Replace("{separator}", "|||separator|||")
                ;
            string[] ar = result.ToArray();
            object[] ar1 = new object[result.Count];
            ar.CopyTo(ar1, 0);
            // String.Format throws FormatException when an index reaches result.Count or any other
            // brace is left unmatched.
            sign = String.Format(sign, ar1);
            // Puts the reserved placeholders back so later steps, such as GetXResult, can still
            // find them.
            return sign.Replace("|||type|||", "{type}")
                .Replace("|||AsElementId|||", "{AsElementId}")
                .Replace("|||AsInteger|||", "{AsInteger}")
                .Replace("|||AsDouble|||", "{AsDouble}")
                .Replace("|||AsString|||", "{AsString}")
                .Replace("|||this|||", "{this}")
                .Replace("|||x|||", "{x}")
                .Replace("|||separator|||", "{separator}")
                ;
        }

        #endregion

    }
}

/*
 * Holds shared static state and small text helpers for the formula code of the partial Properties
 * class. It covers bracket tables, tests that look for [..] parameter or <..> property markers,
 * culture-aware formatting of result strings, Revit workset lookups, and prefix tests against
 * SubAtom and SubAtomProp names. GetFormat is the main routine: it resolves variables in a format
 * pattern, then passes the result strings to string.Format, either one item at a time or all at
 * once as numbered arguments. All fields are static and mutable, so their values persist between
 * calls, and GetFormat rewrites _CultureInfo on every call.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using System.Reflection;
using System.Linq.Expressions;
using static Quavevia.Proc.Properties;
using System.Runtime;
using Document = Autodesk.Revit.DB.Document;
using MaterialDesignThemes.Wpf;
using System.Globalization;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// Maps each opening bracket to its closing partner; closingBrackets below is built from
        /// the values, so a pair added here also becomes a valid closer.
        /// </summary>
        private static readonly Dictionary<char, char> brackets = new Dictionary<char, char>
        {
            { '(', ')' },
            { '[', ']' },
            { '{', '}' },
            { '<', '>' }
        };

        private static readonly HashSet<char> closingBrackets = new HashSet<char>(brackets.Values);

        private static object x_ValueX;

        internal static bool IsForeachItem = false;

        internal static List<object> lst_obj_all_formula = new List<object> { "" };

        internal static bool IsContainsParameterOrProperty(string str)
        {
            // Checks presence only, not order or nesting, so "]a[" also passes; & binds tighter
            // than |, which makes this ([ and ]) or (< and >).
            return str.Contains("[") & str.Contains("]") | str.Contains("<") & str.Contains(">");
        }
        internal static bool IsContainsProperty(string str)
        {
            return str.Contains("<") & str.Contains(">");
        }
        internal static bool IsContainsParameter(string str)
        {
            return str.Contains("[") & str.Contains("]");
        }
        internal static bool IsOrLessGreatProperty(string str)
        {
            // True for a single < or >, so a plain comparison such as "a > b" also matches.
            return str.Contains("<") | str.Contains(">");
        }
        internal static string PostValue(McElement mcelem_this, string value, List<string> lst_post, ref List<string> result, McFormulaSettings settings)
        {
            // Passes the same element as both element arguments of the fuller overload.
            return PostValue(mcelem_this, mcelem_this, value, lst_post, ref result, settings);
        }
        /// <summary>
        /// Pairs a value with a flag that starts false and must be set by the caller.
        /// </summary>
        internal class WhereItem
        {
            public object Value { get; set; }
            public bool IsTrue { get; set; }
            public WhereItem(object value)
            {
                Value = value;
                IsTrue = false;
            }
        }
        internal static string GetFormat(string sign, List<string> result, ValueType type)
        {
            // The culture is built from the name stored before this call, so the refresh on the
            // next statement only affects later calls.
            CultureInfo uiculture = new CultureInfo(_CultureInfo);

            _CultureInfo =
                McLanguage.RevitCultureName(McLanguage.ActiveLanguage)
                ;

            if (IsContainsVariable(sign))
            {
                // If no variable remains after replacement, the replaced text is returned
                // unchanged at the end.
                sign = GetVariesReplace(sign);

                //значения
                if (IsContainsVariable(sign))
                {
                    // Single-list case: one result string that splits into several items; each
                    // item is formatted on its own and the outputs are joined.
                    var sum_result = result.Count == 1 && result.First().ToListText().Count > 1;
                    if (sum_result)
                    {
                        var list = new List<string>();
                        foreach (var item in result.SelectMany(x => x.ToListText()).ToList())
                        {
                            if (type == ValueType.Double)
                            {
                                // Items that fail to parse as double are dropped from the output
                                // rather than raising an error.
                                if (IsParseDouble(item, out double result_double))
                                {
                                    list.Add(string.Format(sign, result_double));
                                }
                            }
                            else
                            {
                                // Wraps the item in an object[1] so it fills placeholder {0};
                                // string.Format here uses the current thread culture, not
                                // uiculture.
                                var new_list = new List<string> { item }.ToArray();
                                var args = new object[1];
                                new_list.CopyTo(args, 0);
                                list.Add(string.Format(sign, args));
                            }
                        }
                        return list.JoinList();
                    }
                    else
                    {
                        // The format specifier overrides the incoming type through a plain
                        // substring search, so ":D" wins over the numeric letters and any ":F"
                        // text inside the literal also counts. For example, "{0:F2}" selects
                        // Double.
                        if (sign.Contains(":D") | sign.Contains(":d"))
                            type = ValueType.Integer;
                        else if (sign.Contains(":C") | sign.Contains(":c") |
                            sign.Contains(":E") | sign.Contains(":e") |
                            sign.Contains(":F") | sign.Contains(":f") |
                            sign.Contains(":G") | sign.Contains(":g") |
                            sign.Contains(":N") | sign.Contains(":n") |
                            sign.Contains(":P") | sign.Contains(":p") |
                            sign.Contains(":R") | sign.Contains(":r") |
                            sign.Contains(":X") | sign.Contains(":x"))
                            type = ValueType.Double;

                        if (type == ValueType.Integer)
                        {
                            // Each result string becomes one numbered argument; int.Parse throws
                            // on text like "2.5", and a pattern index beyond result.Count makes
                            // string.Format throw.
                            var value_ = result.Select(x => int.Parse(x)).ToArray();
                            var args = new object[result.Count];
                            value_.CopyTo(args, 0);
                            return string.Format(uiculture, sign, args);
                        }
                        else if (type == ValueType.Double)
                        {
                            // Example: with sign "{0:F2}" and result ["3.14159"], the output is
                            // "3.14", and uiculture decides whether the separator is "." or ",".
                            var value_ = result.Select(x => double.Parse(ToDoubleWin(x))).ToArray();
                            var args = new object[result.Count];
                            value_.CopyTo(args, 0);
                            return string.Format(uiculture, sign, args);
                        }
                        else
                        {
                            var value_ = result.ToArray();
                            var args = new object[result.Count];
                            value_.CopyTo(args, 0);
                            // Strings are passed through unchanged and formatted with the current
                            // thread culture.
                            return string.Format(sign, args);
                        }
                    }
                }
            }
            return sign;
        }
        internal static bool IsException = false;
        internal static List<McElementExtVar> _lst_McElementExtVar = new List<McElementExtVar>();
        internal static Dictionary<string, List<XCombobox>> _dict_XCombobox = new Dictionary<string, List<XCombobox>>();
        #region Search methods - Поиск методов
       
        /// <summary>
        /// Pairs a type with its method list; the type is fixed at construction, while Methods and
        /// the combobox list (starting empty) can be replaced.
        /// </summary>
        private class TypeMethods
        {
            public Type Type { get; }
            public List<MethodInfo> Methods { get; set; }
            public List<XCombobox> lst_XCombobox { get; set; } = new List<XCombobox>();
            public TypeMethods(Type type, List<MethodInfo> methods)
            {
                Type = type;
                Methods = methods;
            }
        }
        private static List<TypeMethods> _lst_methods_types = new List<TypeMethods>();
        internal static HashSet<Assembly> loadedAssemblies = new HashSet<Assembly>();
        internal static Dictionary<string, string> loadedXmlDocumentation = new Dictionary<string, string>();
        #endregion

        private static Dictionary<string, string> _dict_quavevia = new Dictionary<string, string>();
        private static Dictionary<string, string> _dict_revit = new Dictionary<string, string>();
        /// <summary>
        /// Starts empty and is overwritten by every GetFormat call.
        /// </summary>
        internal static string _CultureInfo = "";
        internal static Properties.TypeObject GetType(string str)
        {
            // The prefix test is case-sensitive, and any other text, including an empty string,
            // falls back to Element.
            if (str.StartsWith("(Object)"))
                return Properties.TypeObject.Object;
            else
                return Properties.TypeObject.Element;
        }
        internal static string WorkSetID(Element inst)
        {
            var id = inst.WorksetId;
            // An invalid id, as in a document without worksets, is reported as "-1"; otherwise the
            // integer id is returned as text.
            if (id == WorksetId.InvalidWorksetId)
                return "-1";
            else
                return id.IntegerValue.ToString();
        }
        internal static string WorkSetName(Element inst)
        {
            if (inst.WorksetId == WorksetId.InvalidWorksetId)
                return "";
            else
                return inst?.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM)?.AsValueString();
        }
        internal static bool Contains(string str, Properties.SubAtomProp type)
        {
            // The enum is turned into its member name, so member X matches text starting with
            // "X.Contains(".
            if (str.StartsWith(type + ".Contains("))
                return true;
            else
                return false;
        }
        internal static bool Contains(string str, Properties.SubAtom type)
        {
            if (str.StartsWith(type + ".Contains("))
                return true;
            else
                return false;
        }
        internal static bool Equal(string str, Properties.SubAtom type)
        {
            // Text starting with "X.Contains(" also passes this test, so callers that need to tell
            // them apart must check Contains first.
            if (str.StartsWith(type + "."))
                return true;
            else
                return false;
        }
        internal static bool Equal(string str, Properties.SubAtomProp type)
        {
            if (str.StartsWith(type + "."))
                return true;
            else
                return false;
        }
    }
}

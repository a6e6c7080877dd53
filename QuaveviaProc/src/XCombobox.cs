/*
 * Provides display entries for a formula picker, plus object helpers used during evaluation.
 * XCombobox fixes its text fields and background colour from its constructor flags. XElement's
 * extension methods turn any value into an Id string or a list. Non-primitive values are kept in
 * Calculate's shared object registry, where their "(Object)" Ids can later be resolved back to the
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Quavevia.Revit;

namespace Quavevia.Proc
{
    /// <summary>
    /// One argument of an entry, stored as a class name and value pair fixed at construction.
    /// </summary>
    public class XArgument
    {
        public string Class { get; }
        public string Value { get; }

        public XArgument(string _class, string _value)
        {
            Class = _class;
            Value = _value;
        }
        
    }

    public class XCombobox
    {
        public string ReturnType { get; }
        public string Name { get; }
        public List<XArgument> Args { get; }
        public string Value { get; }
        public string NameSpace { get; }
        public string URL { get; }

        public System.Windows.Media.Brush BackColor { get; }
        public int BackColorIndex { get; }
        public bool IsNestedMethod { get; }

        public string Summary { get; set; }
        public string GroupByValue { get; }
        public bool IsStatic { get; }

        public XCombobox(string returntype, string name, List<XArgument> args, 
            string val, string namespace0, string url, bool isMethod, 
            bool isParametr, bool isQuavevia, string summary = "", string sorter = "", bool isQuaveviaType = false)
        {
            // Summary ends up as the given text, or "" when it is null or empty.
            if (summary == null)
            {
                Summary = "";
            }
            else if(summary == string.Empty)
            {
                Summary = "";
            }
            if (string.IsNullOrEmpty(summary))
            {
                Summary = "";
            }
            else
            {
                Summary = summary;
            }
            ReturnType = returntype;
            Name = name;
            Args = args;
            Value = val;
            NameSpace = namespace0;
            URL = url;
            // IsStatic is taken from isMethod, and IsNestedMethod from isQuavevia below.
            IsStatic = isMethod;
            // BackColorIndex: 0 PaleGreen for a property, 3 WhiteSmoke for a method. isQuaveviaType
            // switches both to Orange, with index 1 or 2.
            if (isParametr)
            {
                BackColorIndex = 3;
                BackColor = System.Windows.Media.Brushes.WhiteSmoke;
                if (isQuaveviaType)
                {
                    BackColorIndex = 2;
                    BackColor = System.Windows.Media.Brushes.Orange;
                }
            }
            else
            {
                BackColorIndex = 0;
                BackColor = System.Windows.Media.Brushes.PaleGreen;
                if (isQuaveviaType)
                {
                    BackColorIndex = 1;
                    BackColor = System.Windows.Media.Brushes.Orange;
                }
            }
            IsNestedMethod = isQuavevia;
            GroupByValue = sorter;
        }
    }

    public static class XElement
    {
        /// <summary>
        /// Type checks run in order. ElementId and Element give integer text, McElement gives its
        /// own Id, scalars, enums and strings give their text, and null gives the word "null".
        /// </summary>
        public static string Id(this object obj)
        {
            if (obj == null) return "null";

            if (obj is ElementId) return ((ElementId)obj).ToString();
            if (obj is Element) return ((Element)obj).Id.IntegerValue.ToString();
            if (obj is McElement) return ((McElement)obj).Id;
            if (obj is int) return ((int)obj).ToString();
            if (obj is byte) return ((byte)obj).ToString();
            if (obj is decimal) return ((decimal)obj).ToString();
            if (obj is float) return ((float)obj).ToString();
            if (obj is double) return ((double)obj).ToString();

            if (obj is Enum) return ((Enum)obj).ToString();
            if (obj is bool) return ((bool)obj).ToString();
            if (obj is string) return ((string)obj).ToString();

            // Any other value is registered through ToX on every call, so repeated calls add new
            // registry entries for the same object.
            return obj.ToX().Id;
        }
        /// <summary>
        /// Normalises a value to a list: null gives a one-item list holding null, strings go
        /// through McxMath.ToListText, and string arrays are copied item by item.
        /// </summary>
        public static List<object> ToListObject(this object obj)
        {
            if (obj == null) return new List<object>() { obj };
            if (obj is string) return McxMath.ToListText(obj as string).Select(x => (object)x).ToList();
            if (obj is string[]) return (obj as string[]).ToList().Select(x => (object)x).ToList();
            if (obj is string || obj is double || obj is int || obj is char
                 || obj is ElementId || obj is Element || obj is McElement 
                 || obj is byte || obj is decimal || obj is float 
                 || obj is Enum || obj is bool) return new List<object>() { obj };
            // Curve loops and curve arrays stay whole even though they are enumerable, because
            // this check comes before the IEnumerable one.
            if (obj is CurveLoop || obj is CurveArray) return new List<object>() { obj };
            // Any other enumerable is flattened one level into its items.
            if (obj is System.Collections.IEnumerable) return (obj as System.Collections.IEnumerable).Cast<object>().ToList();
            if (obj is System.Collections.IList) return (obj as System.Collections.IList).Cast<object>().ToList();
            return new List<object>() { obj };
        }
        /// <summary>
        /// Wraps the value in an XObject and appends it to Calculate._Lst_Objects; the returned Id
        /// is the key that GetXObject expects.
        /// </summary>
        public static XObject ToX(this object solid)
        {
            var item = new XObject(solid);
            Calculate._Lst_Objects.Add(item);
            return item;
        }
        /// <summary>
        /// First throws when no registry entry has this Id, for example after InitializeProcessor
        /// has reset the registry.
        /// </summary>
        public static object GetXObject(this string val)
        {
            return Calculate._Lst_Objects.First(x => x.Id == val).Object;
        }
        public static object ConvertToObject(this object val)
        {
            // Only strings starting with "(Object)", the prefix XObject gives its Ids, are
            // resolved; all other values come back unchanged.
            if (val is string)
            {
                if ((val as string).StartsWith("(Object)"))
                {
                    return Calculate._Lst_Objects.First(x => x.Id == (string)val).Object;
                }
                else
                {
                    return val;
                }
            }
            else
            {
                return val;
            }
        }
    }
}

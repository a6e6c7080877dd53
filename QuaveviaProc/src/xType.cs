/*
 * Computes type-related properties for elements given as text and returns one joined string. Most
 * methods turn ValueX into elements with Properties.ToElements, take one value per element and
 * join the values with McxMath.JoinList, so the result order follows the input order. Equal and
 * Contains instead filter those elements by type name and return the joined Ids of the ones that
 * pass, with isNot inverting the test.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Proc
{
    internal static class xType
    {
        /// <summary>
        /// Id
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Id(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => x.Element.GetTypeId().IntegerValue.ToString()).ToList());
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Name(string ValueX)
        {
            // Works on the text items rather than on elements, so items that are not valid
            // elements still yield a name.
            return McxMath.JoinList(Properties.ToListText(ValueX).Select(x =>
            {
                McElement el = McxElement.ToMc(x);
                if (el.IsValid())
                {
                    return el.Element.GetTypeName();
                }
                else
                {
                    // Falls back to the CLR type name of the resolved object, for example "Double"
                    // for a boxed double.
                    var res = XElement.GetXObject(x);
                    return res.GetType().Name;
                }
            }).ToList());
        }

        /// <summary>
        /// Mark
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Mark(string ValueX)
        {
            // An element that is itself an ElementType reports its type mark, and any other
            // element reports its instance Mark. Comments below uses the same split.
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => (x.Element is ElementType) ?
            x.Element.MarkType() : x.Element.Mark()).ToList());
        }

        /// <summary>
        /// MarkType
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string MarkType(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => x.Element.MarkType()).ToList());
        }

        /// <summary>
        /// DescriptionType
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string DescriptionType(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => x.Element.DescriptionType()).ToList());
        }

        /// <summary>
        /// Comments
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Comments(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => (x.Element is ElementType) ? x.Element.CommentsType() : x.Element.Comments()).ToList());
        }

        /// <summary>
        /// CommentsType
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string CommentsType(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => x.Element.CommentsType()).ToList());
        }

        /// <summary>
        /// ModelType
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string ModelType(string ValueX)
        {
            return McxMath.JoinList(Properties.ToElements(ValueX).Select(x => x.Element.ModelType()).ToList());
        }

        /// <summary>
        /// Equal
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Equal(string type_str, string ValueX, McElement el_this, Properties.TypeObject typeobject, bool isNot)
        {
            List<string> lst_errors = new List<string>();
            // Each value takes one of three forms, checked in order. "this", in any letter case,
            // means the type name of el_this. Text starting with "[" is evaluated by
            // Properties.PostValue against el_this and may expand into several names. Anything
            // else is taken as a literal type name.
            List<string> values = Properties.GetEqual(type_str, Properties.SubAtomProp.Type);
            List<string> lst_types = new List<string>();
            // Only Element objects are filtered. Any other typeobject, or an empty set of names,
            // returns an empty string.
            if (typeobject == Properties.TypeObject.Element)
            {
                foreach (var val in values)
                {
                    if (val.ToLower()=="this")
                    {
                        lst_types.Add(el_this.Element.GetTypeName());
                    }
                    else if(val.StartsWith("["))
                    {
                        lst_types.AddRange(Properties.ToListText(Properties.PostValue(el_this, ValueX, new List<string>{val }, ref lst_errors, new McFormulaSettings(false))).Distinct());
                    }
                    else
                    {
                        lst_types.Add(val);
                    }
                }
                lst_types = lst_types.Distinct().ToList();
                if(lst_types.Count()>0)
                {
                    if (isNot)
                    {
                        // Matching uses List.Contains, an exact, case-sensitive comparison of the
                        // full type name.
                        return McxMath.JoinList(Properties.ToElements(ValueX)
                            .Where(x=> !lst_types.Contains(x.Element.GetTypeName())).Select(x => x.Id).ToList());
                    }
                    return McxMath.JoinList(Properties.ToElements(ValueX)
                        .Where(x => lst_types.Contains(x.Element.GetTypeName())).Select(x => x.Id).ToList());
                }
                
            }
            return "";
        }

        /// <summary>
        /// Contains
        /// </summary>
        /// <param name="ValueX">xElement as text</param>
        public static string Contains(string type_str, string ValueX, McElement el_this, Properties.TypeObject typeobject, bool isNot)
        {
            List<string> lst_errors = new List<string>();
            string val = Properties.GetContains(@type_str, Properties.SubAtomProp.Type);
            // Only a value beginning with "[{this}" is evaluated, using el_this and the first text
            // item of ValueX, which throws if ValueX has no items. Only the first evaluated result
            // is kept.
            if(val.StartsWith("[{this}"))
            {
                val = Properties.ToListText(Properties.PostValue(el_this, Properties.ToListText(ValueX).First(), new List<string> { val }, ref lst_errors, new McFormulaSettings(false))).First();
            }
            
            if(isNot)
            {
                // This is a case-sensitive substring test. An empty val matches every type name,
                // so the plain form returns all Ids and the isNot form returns none.
                return McxMath.JoinList(Properties.ToElements(ValueX)
                       .Where(x => !x.Element.GetTypeName().ToString().Contains(val)).Select(x => x.Id).ToList());
            }
            return McxMath.JoinList(Properties.ToElements(ValueX)
                  .Where(x => x.Element.GetTypeName().ToString().Contains(val)).Select(x => x.Id).ToList());
        }
    }
}

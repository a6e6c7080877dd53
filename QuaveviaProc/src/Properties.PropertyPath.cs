/*
 * Evaluates a dotted path expression against a starting object and returns the resulting values as
 * one joined string. GetValueProperty splits the path into steps and carries a list of current
 * values through them. Each step maps that list to a new one, whether the step is a variable, a
 * {this} or {type} token, a math expression, a transaction command, a list method, a conversion, a
 * reflected call or a property read. ElementId results become elements of docx, which follows
 * linked elements and {this}. Objects met on the way go into the shared lst_obj_all_formula, and
 * Settings flags can end the run or change the output.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using static Quavevia.Proc.BaseUtils;
using System;
using Quavevia.Revit.UI;
using DB = Quavevia.Revit.DB;
using Quavevia.Revit;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// Returns the string for path par_nameX starting at obj0, with el_this as the element that
        /// {this}, the document and parameter conversion refer to; the type argument is only passed
        /// on to SignatureToParameters. Whole-path variables and the X token are answered before
        /// any step runs; otherwise the result is built from whatever list is left after the last
        /// step.
        /// </summary>
        internal static string GetValueProperty(
            Element el_this, object obj0,
            string par_nameX, ValueType type)
        {
            // A run that is already cancelled returns at once, before any transaction or
            // regeneration step in the path can act.
            if (Settings._break_process) return "";
            // These two whole-path checks come before the null test on obj0, so a variable is
            // still replaced, and the X token still goes to XElement.Id, when obj0 is null.
            if (IsEqualVariable(par_nameX))
            {
                return GetVariesReplace(par_nameX);
            }

            if (IsEqualX(par_nameX))
            {
                return XElement.Id(obj0);
            }
            // From here on obj0 is not null, and every remaining case reads values starting from
            // it.
            if (obj0 == null) return "";
            string prop_item_first = par_nameX;
            // docx is the document used later to turn ElementId results into elements; it starts
            // as the context element's document and changes for linked elements and on {this}.
            var docx = el_this.Document;
            MsdnMethodName method_extension = MsdnMethodName.None;
            List<object> lst_obj = new List<object>();
            // GetObjects turns obj0 into the starting list, and those objects are appended to
            // lst_obj_all_formula, which this method only ever adds to.
            lst_obj = GetObjects(obj0);
            lst_obj_all_formula.AddRange(lst_obj);

            // The dots inside these leading prefixes would split one call into two steps, so they
            // are masked as "__" before the split. Math and Type.GetType get their dot back inside
            // the loop; the transaction and Regenerate tokens keep the "__" form, because the loop
            // tests for that form. StartsWith only looks at the start of the path, but Replace
            // changes every occurrence, e.g. "Math.Max(Math.Abs(a),b)" becomes
            // "Math__Max(Math__Abs(a),b)".
            if (prop_item_first.StartsWith("Math."))
                prop_item_first = prop_item_first.Replace("Math.", "Math__");
            if (prop_item_first.StartsWith("Type.GetType("))
                prop_item_first = prop_item_first.Replace("Type.GetType(", "Type__GetType(");
            if (prop_item_first.StartsWith("Activator.CreateInstance("))
                prop_item_first = prop_item_first.Replace("Activator.CreateInstance(", "Activator__CreateInstance(");
            if (prop_item_first.StartsWith("Transaction.Start()"))
                prop_item_first = prop_item_first.Replace("Transaction.Start()", "Transaction__Start()");
            if (prop_item_first.StartsWith("Transaction.Commit()"))
                prop_item_first = prop_item_first.Replace("Transaction.Commit()", "Transaction__Commit()");
            if (prop_item_first.StartsWith("Transaction.RollBack()"))
                prop_item_first = prop_item_first.Replace("Transaction.RollBack()", "Transaction__RollBack()");
            if (prop_item_first.StartsWith("Document.Regenerate()"))
                prop_item_first = prop_item_first.Replace("Document.Regenerate()", "Document__Regenerate()");
            // When the start value is a McElement with a LinkElement, ElementIds found later are
            // resolved in the linked document rather than in the host one.
            if (obj0 is McElement)
            {
                var link_inst = ((McElement)obj0).LinkElement;
                if (link_inst != null) docx = link_inst.GetLinkDocument();
            }

            // RegexSubFunction is applied before splitting on '.', and RegexSubReset to each piece
            // after, both with "." as argument; each resulting piece is one step, handled in order
            // by the loop below.
            List<string> myList = RegexSubFunction(prop_item_first, ".").Split('.')
                .Select(x => RegexSubReset(x, ".")).ToList();
            // obj_item_complette remembers a first value; list methods use it to pick a type when
            // the current list is empty.
            object obj_item_complette = null;
            if (lst_obj.Count > 0) obj_item_complette = lst_obj[0];

            // Each step replaces, keeps or empties lst_obj; the loop can end early at a break, and
            // after a step that leaves the list empty the next ordinary step stops the path.
            foreach (var prop_item_loop in myList)
            {
                string prop_item = prop_item_loop;
                // Only these two prefixes get their dot back before the step is tested; the other
                // masked tokens are matched below in their "__" form.
                if (prop_item.StartsWith("Math__"))
                    prop_item = prop_item.Replace("Math__", "Math.");
                if (prop_item.StartsWith("Type__GetType("))
                    prop_item = prop_item.Replace("Type__GetType(", "Type.GetType(");

                // ----------------------------------

                if (IsMathValue(prop_item, out obj_item_complette))
                {
                    // IsMathValue sets obj_item_complette through an out argument, which C#
                    // requires it to assign on every return, so the remembered first value is
                    // overwritten on each step whether or not the step was math. A math step
                    // replaces the whole list with that single value.
                    lst_obj = new List<object> { obj_item_complette };
                }
                else if (prop_item.Contains("Transaction__Start()"))
                {
                    // Transaction and regeneration steps act on shared state and leave lst_obj as
                    // it was, so the following step reads the same values. They are matched with
                    // Contains, so the token may sit inside a longer step text.
                    _Transaction.Start();
                }
                else if (prop_item.Contains("Transaction__Commit()"))
                {
                    _Transaction.Commit();
                }
                else if (prop_item.Contains("Transaction__RollBack()"))
                {
                    _Transaction.RollBack();
                }
                else if (prop_item.Contains("Document__Regenerate()"))
                {
                    // The active document is regenerated, which need not be docx when the start
                    // value came from a link.
                    McDocument.ActiveDocument.Regenerate();
                }
                else if (prop_item.Contains("GetPropertyValue("))
                {
                    // The argument text is taken by cutting the name and its "(" off the front and
                    // the last character off the end. For "GetPropertyValue((String)Width)" the
                    // name is "GetPropertyValue", sign0 becomes "(String)Width)", then
                    // "(String)Width", and after the casts are stripped, "Width".
                    string name_method = prop_item.Split('(')[0];
                    string sign0 = prop_item.Replace(name_method + "(", "");
                    // The length test keeps Remove from being called with -1 on an empty string,
                    // where it would throw.
                    if (sign0.Count() > 0)
                        sign0 = sign0.Remove(sign0.Count() - 1, 1);
                    sign0 = sign0.Replace("(String)", "").Replace("(string)", "");

                    // Each current value is replaced by the value of the named property, expanded
                    // by GetObjects, so one value can give none or several.
                    lst_obj = lst_obj.SelectMany(x => GetObjects(GetPropertyValue(x, sign0))).ToList();
                }
                else if (prop_item.Contains("SetPropertyValue("))
                {
                    string name_method = prop_item.Split('(')[0];
                    string sign0 = prop_item.Replace(name_method + "(", "");
                    if (sign0.Count() > 0)
                        sign0 = sign0.Remove(sign0.Count() - 1, 1);
                    // The first comma-separated piece names the property and SignatureToParameters
                    // turns the pieces into objects; parms[1], from the second piece, is the value
                    // written to every current value. lst_obj is not replaced, so the next step
                    // reads the same objects after the write.
                    List<string> lst_sign = McString.Split(sign0, ",");
                    List<object> parms = SignatureToParameters(
                        lst_sign, el_this, obj0, type);

                    lst_obj.ForEach(x =>
                    {
                        SetPropertyValue(
                            x,
                            lst_sign[0].Replace("(String)", "").Replace("(string)", ""),
                            parms[1]);
                    });
                }
                else
                {
                    // Every remaining step first flattens each current value through GetObjects
                    // before the step itself is applied.
                    lst_obj = lst_obj.SelectMany(x => GetObjects(x)).ToList();

                    // {this} restarts the path at the context element: the list, the document for
                    // ElementId lookups and obj0, which a later X step returns, all move to
                    // el_this.
                    if (prop_item == "{this}")
                    {
                        lst_obj = new List<object> { el_this };
                        docx = el_this.Document;
                        obj0 = el_this;
                    }
                    else if (prop_item == "{type}")
                    {
                        // {type} maps each value to its type element, wrapped with ToMc; a
                        // McElement keeps its LinkElement, an ElementId is first turned into an
                        // element, and any other value becomes null so the list keeps its length.
                        lst_obj = XElement.ToListObject(lst_obj.Select(x =>
                        {
                            if (x is McElement)
                            {
                                McElement mceX = (McElement)x;
                                return mceX.Element.GetTypeElement().ToMc(mceX.LinkElement);
                            }
                            else if (x is Element)
                            {
                                return ((Element)x).GetTypeElement().ToMc();
                            }
                            else if (x is ElementId)
                            {
                                return ((ElementId)x).ToElement().GetTypeElement().ToMc();
                            }
                            else return null;
                        }));
                    }
                    else if (IsEqualVariable(prop_item))
                    {
                        // A variable step replaces the list with the variable's value; an X step
                        // goes back to obj0, which an earlier {this} may have moved.
                        lst_obj = GetObjects(GetVariesReplace(prop_item));
                    }
                    else if (IsEqualX(prop_item))
                    {
                        lst_obj = GetObjects(obj0);
                    }
                    else
                    {
                        try
                        {
                            // A step name that starts with "((" is a cast, not a list method, so
                            // it is read as None whatever the step before it was.
                            // Enum.Parse is case-sensitive and throws for names not in
                            // MsdnMethodName, which is read as None.
                            method_extension = MsdnMethodName.None;
                            if (!prop_item.Contains("(("))
                                method_extension = (MsdnMethodName)Enum.Parse(typeof(MsdnMethodName), prop_item.Split('(')[0]);
                        }
                        catch
                        {
                            method_extension = MsdnMethodName.None;
                        }

                        // The first value is remembered only when there is one, so after an empty
                        // step a list method still sees the last first value.
                        if (lst_obj.Count != 0) obj_item_complette = lst_obj[0];
                        // An empty list ends the path, leaving an empty result, unless the step is
                        // a list method, which is still handed the empty list. The
                        // non-short-circuit & evaluates both sides but gives the same result here.
                        if (lst_obj.Count == 0 & method_extension == MsdnMethodName.None) break;

                        Type type_sub = null;
                        bool flag_enum = false;
                        object type0 = null;
                        // type0 is the value whose type guides the step: for ordinary steps the
                        // current first value, which exists here, and for list methods the
                        // remembered one.
                        if (method_extension == MsdnMethodName.None)
                            type0 = lst_obj[0];
                        else
                            type0 = obj_item_complette;

                        // A Type value that is an enum marks the step as working on that enum. Any
                        // other Type value stands for itself, so static members of that type can
                        // be reached; any other value gives its runtime type, so an enum value
                        // also gives an enum type_sub.
                        if (type0 is Type)
                        {
                            Type type_enum = type0 as Type;
                            if (type_enum.IsEnum)
                            {
                                type_sub = type_enum;
                                flag_enum = true;
                            }
                        }
                        if (!flag_enum)
                        {
                            try
                            {
                                if (type0 is Type)
                                    type_sub = type0 as Type;
                                else
                                    type_sub = type0.GetType();
                            }
                            catch
                            {
                                // Reached when type0 is null and GetType throws; the whole
                                // evaluation then ends with the text "null" and no later step
                                // runs.
                                return "null";
                            }
                        }
                        
                        // GetTokenEdit is asked up to three times for the same step. A breaker
                        // token calls Return_R and lets the loop go on; the two return tokens
                        // replace the list and then end the path with break, so later steps are
                        // skipped.
                        if (Calculate.GetTokenEdit(prop_item).Key == TokenProcess.breaker)
                        {
                            Return_R();
                        }
                        else if (Calculate.GetTokenEdit(prop_item).Key == TokenProcess.return_p)
                        {
                            lst_obj = Return_M(type_sub, lst_obj);
                            break;
                        }
                        else if (Calculate.GetTokenEdit(prop_item).Key == TokenProcess.return_c)
                        {
                            lst_obj = Return_C(type_sub, lst_obj);
                            break;
                        }
                        else if (method_extension != MsdnMethodName.None)
                        {
                            // List-method arguments are passed as raw strings split on commas,
                            // with no conversion, and an empty argument text gives null instead of
                            // a list; e.g. a step "M(a,b)" passes the strings "a" and "b".
                            string name_method = prop_item.Split('(')[0];
                            string sign0 = prop_item.Replace(name_method + "(", "");
                            if (sign0.Count() > 0)
                                sign0 = sign0.Remove(sign0.Count() - 1, 1);
                            List<object> param_args = null;
                            if (sign0 != "")
                                param_args = XElement.ToListObject(sign0.Split(','));
                            lst_obj = ListMethods.Get(lst_obj, prop_item, param_args);
                        }
                        else if ((IsConvertDouble(prop_item)))
                        {
                            // A conversion step builds text from each value and the step text,
                            // e.g. a value 2 and a step S give "2.S", and replaces the value with
                            // what ToFeetOrMm returns. x.ToString() uses the current culture, so a
                            // double may be written with a comma as decimal separator.
                            lst_obj = lst_obj.Select(x =>
                            {
                                object resy = ToFeetOrMm(x.ToString() + "." + prop_item);
                                return resy;
                            }).ToList();
                        }
                        else if (prop_item.Last() == ')' & !IsConvertDouble(prop_item))
                        {
                            if (lst_obj.Count == 0) continue;
                            if (lst_obj[0] == null) continue;
                            List<object> lst_objxx = new List<object>();

                            // The name and argument text are cut out the same way as for
                            // GetPropertyValue: for "Foo(a,b)" the name is "Foo" and sign0 is
                            // "a,b".
                            string name_method = prop_item.Split('(')[0];
                            string sign0 = prop_item.Replace(name_method + "(", "");
                            if (sign0.Count() > 0)
                                sign0 = sign0.Remove(sign0.Count() - 1, 1);
                            List<object> parms = new List<object>();
                            Type obj_first_complette = null;
                            // typeof(...) and Enum(...) ignore the current values and replace the
                            // list with the single type or enum value named by the argument text.
                            if (name_method == "typeof")
                            {
                                lst_obj = new List<object>()
                                            {
                                                GetTypeBy(sign0, out obj_first_complette)
                                            };
                            }
                            else if (name_method == "Enum")
                            {
                                lst_obj = new List<object>() { GetEnum(sign0) };
                            }
                            else if (type_sub.IsEnum && name_method == "GetValues")
                            {
                                lst_obj = XElement.ToListObject(Enum.GetValues(type_sub));
                            }
                            else if (type_sub.IsEnum && name_method == "GetNames")
                            {
                                lst_obj = XElement.ToListObject(Enum.GetNames(type_sub));
                            }
                            else
                            {
                                if ("" != sign0)
                                {
                                    // Arguments are split on plain commas here, not with
                                    // McString.Split as for SetPropertyValue, and then converted
                                    // by SignatureToParameters.
                                    List<string> lst_sign = sign0.Split(',').ToList();
                                    parms.AddRange(SignatureToParameters(
                                        lst_sign, el_this, obj0, type));
                                    prop_item = prop_item.Replace("‹", "<").Replace("›", ">");
                                }

                                // The argument type list starts with the type of the first value
                                // and continues with the runtime type of each parameter, null for
                                // a null one. With first value type T and one String parameter it
                                // is [T, String]: the full array fits a static or extension method
                                // taking the value first, and the tail [String] fits an instance
                                // method.
                                Type type_first = null;
                                if (lst_obj[0] is Type)
                                    type_first = lst_obj[0] as Type;
                                else
                                    type_first = lst_obj[0].GetType();

                                List<Type> lst_types_args = new List<Type>() { type_first };
                                if (parms.Count > 0)
                                    lst_types_args.AddRange(parms.Select(x => x != null ? x.GetType() : null));

                                MethodInfo method = null;
                                Type[] arr_types_args = new Type[0];
                                try
                                {
                                    arr_types_args = lst_types_args.ToArray();
                                }
                                catch (Exception ex)
                                {
                                    NLogU.SetLogger("typearray=" + ex.Message);
                                }

                                // Candidate declaring types, in priority order: type_sub, its base
                                // type unless it is McElement, and for Element or McElement values
                                // Element, the element's runtime type and that type's base when it
                                // is not Element. Duplicates are dropped by full name, keeping the
                                // first, so earlier entries win.
                                Type type_method = type_sub;
                                List<Type> lst_types_search = new List<Type>() { type_sub };
                                if (type_sub != typeof(McElement))
                                    lst_types_search.Add(type_sub.BaseType);

                                if (lst_obj[0] is Element & type_sub != typeof(Element))
                                {
                                    lst_types_search.Add(typeof(Element));
                                    Element el_ = lst_obj[0] as Element;
                                    Type type_el_ = el_.GetType();
                                    lst_types_search.Add(type_el_);
                                    if (type_el_.BaseType != typeof(Element))
                                    {
                                        lst_types_search.Add(el_.GetType().BaseType);
                                    }
                                }

                                if (lst_obj[0] is McElement)
                                {
                                    lst_types_search.Add(typeof(Element));
                                    Type type_el_ = (((McElement)lst_obj[0]).Element).GetType();
                                    lst_types_search.Add(type_el_);
                                    if (type_el_.BaseType != typeof(Element))
                                    {
                                        lst_types_search.Add(type_el_.BaseType);
                                    }
                                }

                                lst_types_search =
                                    lst_types_search.GroupBy(x => x.FullName)
                                    .Select(x => x.First()).ToList();

                                // For each candidate four lookups run in turn until one finds a
                                // method: the full type array; the array without its first entry,
                                // only when the candidate is the first value's own type; the name
                                // alone; and again the array without its first entry. GetMethod
                                // throws when the array holds a null or the name alone is
                                // ambiguous; the inner catches swallow the first, and an ambiguity
                                // jumps to the outer catch, which skips the last lookup for that
                                // type.
                                foreach (Type tmp_type in lst_types_search)
                                {
                                    type_method = tmp_type;
                                    try
                                    {
                                        try
                                        {
                                            method = tmp_type.GetMethod(name_method, arr_types_args);
                                        }
                                        catch (Exception)
                                        { }

                                        if (method == null && lst_types_args.Count > 0 &&
                                            tmp_type.FullName == lst_types_args[0].FullName)
                                        {
                                            try
                                            {
                                                List<Type> lst_types_rest = new List<Type>();
                                                lst_types_rest.AddRange(lst_types_args);
                                                lst_types_rest.RemoveAt(0);
                                                method = tmp_type.GetMethod(name_method, lst_types_rest.ToArray());
                                            }
                                            catch
                                            { }
                                        }

                                        if (method == null)
                                        {
                                            method = tmp_type.GetMethod(name_method);
                                            // A name-only match is kept only when its parameter
                                            // count equals the full array length, which counts the
                                            // value itself; e.g. with [T, String] only a method of
                                            // that name with exactly two parameters is kept.
                                            if (method != null && arr_types_args.Count() != method.GetParameters().Count())
                                                method = null;
                                        }

                                        if (method == null)
                                        {
                                            try
                                            {
                                                method = tmp_type.GetMethod(name_method, lst_types_args.Skip(1).ToArray());
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        NLogU.Set("FM.008");
                                    }
                                    catch (Exception)
                                    { }

                                    // When reflection on the type finds nothing, extension methods
                                    // on tmp_type are searched in three assemblies fetched by
                                    // name, in this order, with the full type array; a system
                                    // extension method is then sought by name with the array
                                    // without its first entry.
                                    if (method == null)
                                    {
                                        var asm_db = GetAssemblyByName("QuaveviaDBAPI");
                                        if (asm_db != null && arr_types_args.Count() > 0)
                                            method = GetExtensionMethod(tmp_type, asm_db, name_method, arr_types_args);
                                    }
                                    if (method == null)
                                    {
                                        var asm_ui = GetAssemblyByName("QuaveviaUIAPI");
                                        if (asm_ui != null && arr_types_args.Count() > 0)
                                            method = GetExtensionMethod(tmp_type, asm_ui, name_method, arr_types_args);
                                    }
                                    if (method == null)
                                    {
                                        var asm_tools = GetAssemblyByName("DaltatiaAPI");
                                        if (asm_tools != null && arr_types_args.Count() > 0)
                                            method = GetExtensionMethod(tmp_type, asm_tools, name_method, arr_types_args);
                                    }
                                    if (method == null && arr_types_args.Count() > 0)
                                    {
                                        method = GetExtensionMethodSystem(name_method, arr_types_args.Skip(1).ToArray());
                                    }
                                    // The first candidate type that yields a method ends the
                                    // search; type_method is that type and is used below to
                                    // convert each value.
                                    if (method != null)
                                    {
                                        type_method = tmp_type;
                                        break;
                                    }
                                }

                                if (method != null)
                                {
                                    // The method is invoked once per current value and every
                                    // result goes into lst_objxx, so the new list can be longer or
                                    // shorter than the old one. An exception for one value is
                                    // swallowed and that value adds nothing.
                                    foreach (object tmp_item in lst_obj)
                                    {
                                        NLogU.Set("FM.020");

                                        if (tmp_item == null)
                                        {
                                            lst_objxx.Add(null);
                                        }

                                        NLogU.Set("FM.021");

                                        object[] arr_parms = new object[0];
                                        try
                                        {
                                            if (parms.Count > 0)
                                            {
                                                arr_parms = parms.ToArray();
                                            }
                                            NLogU.Set("FM.022");

                                            object obj_val_convert = tmp_item;

                                            // Values other than Type objects are converted to the
                                            // declaring candidate type with Convert.ChangeType;
                                            // when that throws, as it does for a non-IConvertible
                                            // value of a different type, the original value is
                                            // used. A Type value is passed as it is.
                                            if (!(tmp_item is Type))
                                            {
                                                try
                                                {
                                                    obj_val_convert = Convert.ChangeType(tmp_item, type_method);
                                                }
                                                catch { }
                                            }

                                            NLogU.Set("FM.022.1");

                                            object method_result_parms = null;
                                            // A static method, extension methods included, gets
                                            // the value as its first argument followed by the
                                            // parameters. If that call throws, a McElement is
                                            // retried with its wrapped Element in front, and any
                                            // other value is tried as the instance with the
                                            // parameters alone; if these fail too the result stays
                                            // null.
                                            if (method.IsStatic)
                                            {
                                                NLogU.Set("FM.022.2");

                                                List<object> tmp_parms1 = new List<object>() { obj_val_convert };
                                                tmp_parms1.AddRange(arr_parms);
                                                try
                                                {
                                                    method_result_parms = method.Invoke(null, tmp_parms1.ToArray());
                                                }
                                                catch (Exception)
                                                {
                                                    NLogU.Set("FM.022.3");
                                                    if (obj_val_convert is McElement)
                                                    {
                                                        McElement mc = (McElement)obj_val_convert;
                                                        tmp_parms1 = new List<object>() { mc.Element };
                                                        tmp_parms1.AddRange(arr_parms);
                                                        try
                                                        {
                                                            method_result_parms = method.Invoke(null, tmp_parms1.ToArray());
                                                        }
                                                        catch (Exception)
                                                        { }
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            method_result_parms = method.Invoke(obj_val_convert, arr_parms.ToArray());
                                                        }
                                                        catch { }
                                                    }
                                                    NLogU.Set("FM.022.4");
                                                }
                                            }
                                            else
                                            {
                                                NLogU.Set("FM.022.5");
                                                // An instance call passes null rather than an empty
                                                // array when there are no parameters.
                                                if (arr_parms.Count() != 0)
                                                {
                                                    method_result_parms =
                                                        method.Invoke(obj_val_convert, arr_parms);
                                                }
                                                else
                                                {
                                                    method_result_parms =
                                                        method.Invoke(obj_val_convert, null);
                                                }
                                                NLogU.Set("FM.022.6");
                                            }

                                            // A null result adds nothing, so a value whose call
                                            // returns null drops out of the list and later
                                            // positions shift.
                                            if (method_result_parms != null)
                                            {
                                                NLogU.Set("FM.022.7");
                                                lst_objxx.AddRange(XElement.ToListObject(method_result_parms));
                                            }
                                            NLogU.Set("FM.023");
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                }

                                // If no method was found, lst_objxx is empty and the path stops at
                                // the next step that reaches the empty-list check.
                                lst_obj = lst_objxx;
                                NLogU.Set("FM.027");
                                if (lst_obj.Count > 0)
                                {
                                    // ElementId results are turned into elements of docx, so a
                                    // call can be followed by property steps on the element;
                                    // InvalidElementId becomes null, so positions in the list are
                                    // kept.
                                    List<object> lst_objx_ = new List<object>();
                                    foreach (var item in lst_obj)
                                    {
                                        if (item == null)
                                        {
                                            lst_objx_.Add(null);
                                        }
                                        else if (item is ElementId)
                                        {
                                            if ((ElementId)item != ElementId.InvalidElementId)
                                            {
                                                lst_objx_.Add(((ElementId)item).ToElement(docx));
                                            }
                                            else
                                            {
                                                lst_objx_.Add(null);
                                            }
                                        }
                                        else
                                        {
                                            lst_objx_.Add(item);
                                        }
                                    }
                                    lst_obj = lst_objx_.ToList();
                                }

                                NLogU.Set("FM.028");
                            }
                        }
                        else
                        {
                            // Property reads use the same candidate types as calls, except that
                            // the base type of type_sub is not added.
                            NLogU.Set("PRP01");
                            List<object> lst_objx = new List<object>();
                            PropertyInfo pInfo = null;

                            List<Type> tmp_types = new List<Type>() { type_sub };

                            if (lst_obj[0] is Element & type_sub != typeof(Element))
                            {
                                NLogU.Set("PRP02");
                                tmp_types.Add(typeof(Element));
                                Element el_ = lst_obj[0] as Element;
                                Type type_el_ = el_.GetType();
                                tmp_types.Add(type_el_);
                                if (type_el_.BaseType != typeof(Element))
                                {
                                    tmp_types.Add(el_.GetType().BaseType);
                                }
                                NLogU.Set("PRP03");
                            }

                            if (lst_obj[0] is McElement)
                            {
                                NLogU.Set("PRP04");
                                tmp_types.Add(typeof(Element));
                                Type type_el_ = (((McElement)lst_obj[0]).Element).GetType();
                                tmp_types.Add(type_el_);
                                if (type_el_.BaseType != typeof(Element))
                                {
                                    tmp_types.Add(type_el_.BaseType);
                                }
                                NLogU.Set("PRP05");
                            }

                            tmp_types =
                                tmp_types.GroupBy(x => x.FullName)
                                .Select(x => x.First()).ToList();
                            NLogU.Set("PRP06");
                            foreach (Type tmpsp in tmp_types)
                            {
                                NLogU.Set("PRP07");
                                try
                                {
                                    // GetProperty returns null when the name is missing, and the
                                    // next candidate is tried; it throws AmbiguousMatchException
                                    // when several public properties share the name, as when a
                                    // derived type hides one with new, and then the last
                                    // non-indexed one listed by GetProperties is taken.
                                    pInfo = tmpsp.GetProperty(prop_item);
                                    NLogU.Set("PRP08");
                                }
                                catch
                                {
                                    NLogU.Set("PRP09");
                                    IEnumerable<PropertyInfo> props_by_name =
                                        tmpsp.GetProperties()
                                        .Where(p => !p.GetIndexParameters().Any())
                                        .Where(x => x.Name == prop_item);

                                    NLogU.Set("PRP10");

                                    pInfo = props_by_name.LastOrDefault();
                                    NLogU.Set("PRP11");
                                }
                                if (pInfo != null)
                                {
                                    break;
                                }
                            }

                            bool flag_mc_element = false;
                            // A McElement without the property is looked through: the property is
                            // sought on the runtime type of the element wrapped by type0, which
                            // here is the first value, and each value is then read through its
                            // wrapped Element.
                            if (pInfo == null && type_sub == typeof(McElement))
                            {
                                NLogU.Set("PRP20");
                                flag_mc_element = true;

                                Type type_el_ = ((McElement)type0).Element.GetType();
                                NLogU.Set("PRP21");
                                try
                                {
                                    pInfo = type_el_.GetProperty(prop_item);
                                    NLogU.Set("PRP22");
                                }
                                catch
                                {
                                    NLogU.Set("PRP23");
                                    pInfo = type_el_.GetProperties()
                                        .Where(p => !p.GetIndexParameters().Any())
                                        .Where(x => x.Name == prop_item)
                                        .LastOrDefault();
                                    NLogU.Set("PRP24");
                                }
                            }

                            if (pInfo != null)
                            {
                                NLogU.Set("PRP25");
                                foreach (var itemsp in lst_obj)
                                {
                                    NLogU.Set("PRP26");
                                    object itemx = itemsp;
                                    if (flag_mc_element)
                                        itemx = (itemsp as McElement).Element;

                                    NLogU.Set("PRP27");
                                    bool retry = true;
                                    object itemsph = itemx;
                                    while (retry)
                                    {
                                        NLogU.Set("PRP28");
                                        CultureInfo culture = CultureInfo.CurrentCulture;
                                        object obj_val_convert = null;

                                        try
                                        {
                                            // Name is read directly through Element.Name for
                                            // elements and wrapped elements rather than through
                                            // the found PropertyInfo.
                                            if (itemsph is Element & pInfo.Name == "Name")
                                            {
                                                obj_val_convert = ((Element)itemsph).Name;
                                            }
                                            else if (itemsph is McElement & pInfo.Name == "Name")
                                            {
                                                obj_val_convert = ((McElement)itemsph).Element.Name;
                                            }
                                            else
                                            {
                                                // Any other property is read by reflection with the
                                                // current culture and no index; an exception leaves
                                                // the value null.
                                                obj_val_convert = pInfo.GetValue(itemsph,
                                                BindingFlags.DeclaredOnly |
                                                BindingFlags.Public |
                                                BindingFlags.GetProperty,
                                                null, null, culture);
                                            }
                                        }
                                        catch
                                        { }
                                        NLogU.Set("PRP29");
                                        // A non-null read adds the value and ends the retry. A
                                        // null read on a McElement adds nothing and retries once
                                        // on its wrapped Element; on any other value it adds null.
                                        // E.g. a McElement whose property reads null and whose
                                        // Element's property also reads null gives one null entry,
                                        // not two.
                                        if (obj_val_convert != null)
                                        {
                                            NLogU.Set("PRP29.1");
                                            lst_objx.AddRange(XElement.ToListObject(obj_val_convert));
                                            retry = false;
                                        }
                                        else
                                        {
                                            if (!(itemsph is McElement))
                                                lst_objx.Add(null);
                                            retry = true;
                                        }

                                        NLogU.Set("PRP30");
                                        if (itemsph is McElement & retry)
                                        {
                                            itemsph = ((McElement)itemsph).Element;
                                        }
                                        else
                                        {
                                            retry = false;
                                        }
                                        NLogU.Set("PRP31");
                                    }
                                }
                                NLogU.Set("PRP32");
                                // The list becomes the values read, with null kept for failed
                                // reads of values that are not McElement.
                                lst_obj = lst_objx.ToList();
                            }
                            else
                            {
                                NLogU.Set("PRP33");
                                // If no property is found, a public field is read: a static
                                // one once with no instance, an instance one from each value.
                                // If there is no field either, the list is left unchanged.
                                FieldInfo fInfo = type_sub.GetField(prop_item);
                                if (fInfo != null)
                                    lst_obj = fInfo.IsStatic ? new List<object>() { fInfo.GetValue(null) } : lst_obj.Select(x => fInfo.GetValue(x)).ToList();
                                NLogU.Set("PRP34");
                            }

                            // As after a call, ElementIds are resolved in docx and
                            // InvalidElementId becomes null.
                            if (lst_obj.Count > 0)
                            {
                                NLogU.Set("PRP35");
                                List<object> lst_objx_ = new List<object>();
                                foreach (var item in lst_obj)
                                {
                                    NLogU.Set("PRP36");
                                    if (item == null)
                                    {
                                        lst_objx_.Add(null);
                                    }
                                    else if (item is ElementId)
                                    {
                                        if ((ElementId)item != ElementId.InvalidElementId)
                                        {
                                            lst_objx_.Add(((ElementId)item).ToElement(docx));
                                        }
                                        else
                                        {
                                            lst_objx_.Add(null);
                                        }
                                    }
                                    else
                                    {
                                        lst_objx_.Add(item);
                                    }
                                    NLogU.Set("PRP37");
                                }
                                lst_obj = lst_objx_.ToList();
                            }
                        }

                        // Only ordinary steps record their results in lst_obj_all_formula, each
                        // flattened through GetObjects; the special tokens, the math, transaction
                        // and Get/SetPropertyValue steps, and steps that end the loop with break
                        // do not.
                        if (lst_obj.Count > 0)
                        {
                            NLogU.Set("PRP40");
                            lst_obj_all_formula.AddRange(
                                lst_obj.SelectMany(x => GetObjects(x)));
                            NLogU.Set("PRP41");
                        }
                    }
                }
            }

            // Normal output: each value becomes the string from XElement.Id, except doubles and
            // decimals, which are formatted by ParseRvt, and the strings are joined by JoinList.
            if (lst_obj.Count > 0 & !(Settings._break_process & Settings._selected_test_element))
            {
                NLogU.Set("PRP42");

                return lst_obj.Select(x =>
                {
                    string id = XElement.Id(x);
                    if (x is double)
                        return ParseRvt((double)x);
                    if (x is decimal)
                        return ParseRvt((decimal)x);
                    return id;
                }).ToList().JoinList();
            }
            // Because _break_process was checked on entry, this branch is reached only when that
            // flag is set while the steps run and _selected_test_element is set too; null values
            // then print as "null" and numbers skip ParseRvt.
            if (Settings._break_process & Settings._selected_test_element)
            {
                NLogU.Set("PRP44");
                return lst_obj.Select(x => x != null ? XElement.Id(x) : "null").ToList().JoinList();
            }

            // Reached with an empty list outside test mode, e.g. when an ordinary step found no
            // value.
            return "";
        }

    }
}

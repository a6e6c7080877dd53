/*
 * Builds the item lists and dialogs for picking members of Revit and Quavevia objects by
 * reflection. GetXComboboxByProperty is the main path: it gathers indexer-free properties, enum
 * fields, instance methods and extension methods from several assemblies for the first object,
 * then turns each into an XCombobox with a summary. It also rebuilds the shared static
 * _lst_methods_types list and fills each entry's lst_XCombobox. GetXComboboxGrouping collapses
 * duplicate items, and Return_M and Return_E open a PropertySelect1 dialog. Every Return_ method
 * except Return_M's empty-input case sets Settings._break_process.
 */
using Autodesk.Revit.DB;
using Quavevia.Proc.Forms;
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// Only raises the shared Settings._break_process flag; it returns nothing and touches no
        /// other state.
        /// </summary>
        internal static void Return_R()
        {
            Settings._break_process = true;
        }

        /// <summary>
        /// Returns a one-element list holding one signature line per public constructor of myType,
        /// passed with Environment.NewLine to McxMath.JoinList; the incoming lst_obj contents are
        /// ignored and replaced.
        /// </summary>
        internal static List<object> Return_C(Type myType, List<object> lst_obj)
        {
            List<string> list = new List<string>();
            foreach (ConstructorInfo x in myType.GetConstructors())
            {
                string text = myType.Name + " (";
                ParameterInfo[] parameters = x.GetParameters();
                for (int i = 0; i < parameters.Length; i++)
                {
                    // Each parameter adds its type's short name and its own name, e.g. a
                    // constructor (int a, string b) on Foo gives "Foo (Int32 a, String b)"; a
                    // parameterless one gives "Foo ()".
                    text = text + parameters[i].ParameterType.Name + " " + parameters[i].Name;
                    // The separator is added only between parameters, so no trailing ", " appears
                    // before the closing parenthesis.
                    if (i + 1 < parameters.Length)
                    {
                        text += ", ";
                    }
                }
                text += ")";
                list.Add(text);
            }
            lst_obj = new List<object>() { McxMath.JoinList(list, Environment.NewLine) };
            Settings._break_process = true;
            return lst_obj;
        }

        /// <summary>
        /// Expects lst_obj to hold at least one item, since index 0 is read unguarded here and
        /// again for each extension assembly. myType0 is the caller's type, while the local myType
        /// is the runtime type of that first object.
        /// </summary>
        public static List<XCombobox> GetXComboboxByProperty(Type myType0, List<object> lst_obj)
        {
            object obj = lst_obj[0];
            // _lst_methods_types is static and is cleared and rebuilt on every call, so its
            // content always reflects the last object passed here.
            _lst_methods_types.Clear();
            NLogU.Set("RM.003");
            List<XCombobox> list = new List<XCombobox>();
            {
                Assembly assemblyByName = GetAssemblyByName("RevitAPI");
                NLogU.Set("RM.008");
                List<PropertyInfo> propertyInfos = new List<PropertyInfo>();
                NLogU.Set("RM.009");

                // basetypeX is the direct base of the runtime type, e.g. HostObject for a Wall,
                // and is used to pull in inherited Autodesk members.
                Type myType = obj.GetType();
                Type basetypeX = obj.GetType().BaseType;
                Type type = null;
                // When the first object is itself a Type, that described type's own properties and
                // methods are added further down.
                if (obj is Type)
                {
                    type = (obj as Type);
                }
                // For elements, the McElement and Element property sets are always included, then
                // the concrete element type's own properties. The same property can therefore
                // appear more than once in propertyInfos.
                if (obj is Element || obj is McElement)
                {
                    propertyInfos.AddRange(from p in typeof(McElement).GetProperties()
                                   where !p.GetIndexParameters().Any()
                                   select p);
                    propertyInfos.AddRange(from p in typeof(Element).GetProperties()
                                   where !p.GetIndexParameters().Any()
                                   select p);
                    if (lst_obj.Count > 0 && obj is Element)
                    {
                        propertyInfos.AddRange(from p in obj.GetType().GetProperties()
                                       where !p.GetIndexParameters().Any()
                                       select p);
                        if (myType != typeof(McElement) && myType != typeof(Element) && myType != obj.GetType())
                        {
                            propertyInfos.AddRange(from p in myType.GetProperties()
                                           where !p.GetIndexParameters().Any()
                                           select p);
                        }
                    }
                }
                else
                {
                    // A Type instance has the runtime type System.RuntimeType, whose reflection
                    // properties are skipped so that only the described type's members, added
                    // through type, appear.
                    if (myType.FullName != "System.RuntimeType")
                    {
                        propertyInfos.AddRange(from p in myType.GetProperties()
                                       where !p.GetIndexParameters().Any()
                                       select p);
                    }
                    if (myType0.FullName != "System.RuntimeType")
                    {
                        propertyInfos.AddRange(from p in myType0.GetProperties()
                                       where !p.GetIndexParameters().Any()
                                       select p);
                    }
                }
                // This runs for elements too, so a Type object is never the only source here; the
                // list may hold repeated PropertyInfo entries at this point.
                if (type != null)
                {
                    propertyInfos.AddRange(from p in type.GetProperties()
                                   where !p.GetIndexParameters().Any()
                                   select p);
                }
                // Base-type properties are added only when the base lives in an Autodesk
                // namespace, so bases such as System.Object or non-Revit classes contribute
                // nothing.
                if (basetypeX != typeof(object) && basetypeX.FullName.StartsWith("Autodesk"))
                {
                    propertyInfos.AddRange(from p in basetypeX.GetProperties()
                                   where !p.GetIndexParameters().Any()
                                   select p);
                }
                NLogU.Set("RM.010");
                // Properties are sorted by name before conversion, so repeated properties from
                // overlapping sets end up next to each other in the output.
                list.AddRange(propertyInfos.OrderBy((PropertyInfo x) => x.Name).Select(delegate (PropertyInfo x)
                {
                    string propertySummary = "";
                    try
                    {
                        propertySummary = DocumentationExtensions.GetSummary(x);
                    }
                    catch
                    {
                    }
                    // GetSummary failures are swallowed and a null result becomes an empty string,
                    // so later string calls on the summary do not fail.
                    if (propertySummary == null)
                    {
                        propertySummary = "";
                    }
                    if (propertySummary == "" && myType == typeof(McElement))
                    {
                        try { propertySummary = DocumentationExtensions.GetSummary(x); } catch { }
                    }
                    if (propertySummary == "" && myType == typeof(Element))
                    {
                        try { propertySummary = DocumentationExtensions.GetSummary(x); } catch { }
                    }
                    if (propertySummary == "" && basetypeX != typeof(McElement) && basetypeX != typeof(Element))
                    {
                        try { propertySummary = DocumentationExtensions.GetSummary(x); } catch { }
                    }
                    NLogU.Set("RM.011");
                    try
                    {
                        // Trimming is applied only to non-empty summaries; any exception in this
                        // step is also swallowed.
                        if (propertySummary.Count() > 0)
                        {
                            propertySummary = propertySummary.Trim();
                        }
                    }
                    catch
                    {
                    }
                    // The last flag marks return types whose full name contains Quavevia or
                    // DaltatiaAPI. The key is the property name plus the return type's full name.
                    return new XCombobox("(" + x.PropertyType.Name + ")", x.Name, new List<XArgument>(), x.Name, "", "", isMethod: false, isParametr: false, isQuavevia: false, propertySummary, x.Name + x.PropertyType.FullName, x.PropertyType.FullName.Contains("Quavevia") | x.PropertyType.FullName.Contains("DaltatiaAPI"));
                }));
                string text = "";
                NLogU.Set("RM.012");
                // myType is an enum only when the first object is an enum value; each public field
                // then becomes a plain item, sorted by field name.
                if (myType.IsEnum)
                {
                    bool flag = true;
                    foreach (FieldInfo field in myType.GetFields().OrderBy((FieldInfo x) => x.Name))
                    {
                        // For BuiltInCategory no summary is looked up, so all its fields get an
                        // empty summary.
                        if (myType == typeof(BuiltInCategory))
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                        string summary = "";
                        if (flag)
                        {
                            try
                            {
                                summary = DocumentationExtensions.GetSummary(field);
                            }
                            catch
                            {
                            }
                        }
                        list.Add(new XCombobox("", field.Name, new List<XArgument>(), field.Name, "", "", isMethod: false, isParametr: false, isQuavevia: false, summary, field.Name + myType.FullName, myType.FullName.Contains("Quavevia") | myType.FullName.Contains("DaltatiaAPI")));
                    }
                }
                NLogU.Set("RM.013");
                // Element and McElement instance methods are always queued for elements, whatever
                // their concrete type.
                if (obj is Element || obj is McElement)
                {
                    _lst_methods_types.Add(new TypeMethods(typeof(Element), typeof(Element).GetMethods().ToList()));
                    _lst_methods_types.Add(new TypeMethods(typeof(McElement), typeof(McElement).GetMethods().ToList()));
                }
                // The concrete type's methods are skipped when the object is exactly Element,
                // since those were queued above, and for Type objects, whose RuntimeType methods
                // are not wanted.
                if (obj.GetType() != typeof(Element) && myType.FullName != "System.RuntimeType")
                {
                    _lst_methods_types.Add(new TypeMethods(myType, myType.GetMethods().ToList()));
                }
                if (type != null)
                {
                    _lst_methods_types.Add(new TypeMethods(type, type.GetMethods().ToList()));
                }
                if (basetypeX != typeof(Element) && basetypeX != typeof(McElement) && basetypeX != typeof(object) && basetypeX.FullName.StartsWith("Autodesk"))
                {
                    _lst_methods_types.Add(new TypeMethods(basetypeX, basetypeX.GetMethods().ToList()));
                }
                // Each of the three extension assemblies is optional; a missing one is skipped
                // without error, and each found one repeats the same Element, McElement, runtime
                // type and base type pattern.
                assemblyByName = GetAssemblyByName("QuaveviaDBAPI");
                if (assemblyByName != null)
                {
                    TypeMethods item = null;

                    if (lst_obj[0] is Element || lst_obj[0] is McElement)
                    {
                        // From QuaveviaDBAPI only, extension methods named OfClass_ or OfClassExt_
                        // are left out for Element and McElement.
                        item = new TypeMethods(typeof(Element), (from x in GetExtensionMethods0(typeof(Element), assemblyByName)
                                                                 where !x.Name.StartsWith("OfClass_") & !x.Name.StartsWith("OfClassExt_")
                                                                 select x).ToList());
                        _lst_methods_types.Add(item);
                        item = new TypeMethods(typeof(McElement), (from x in GetExtensionMethods0(typeof(McElement), assemblyByName)
                                                                   where !x.Name.StartsWith("OfClass_") & !x.Name.StartsWith("OfClassExt_")
                                                                   select x).ToList());
                        _lst_methods_types.Add(item);
                    }
                    // Extension methods for the runtime type are queried for every non-Element
                    // object, including a McElement, which may therefore be queued twice.
                    if (lst_obj[0].GetType() != typeof(Element))
                    {
                        item = new TypeMethods(lst_obj[0].GetType(), GetExtensionMethods0(lst_obj[0].GetType(), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                    if (basetypeX != typeof(Element) && basetypeX != typeof(McElement) && basetypeX != typeof(object))
                    {
                        item = new TypeMethods(basetypeX, GetExtensionMethods0(basetypeX, assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                }
                // Unlike QuaveviaDBAPI, no method-name filter is applied for QuaveviaUIAPI or
                // DaltatiaAPI.
                assemblyByName = GetAssemblyByName("QuaveviaUIAPI");
                if (assemblyByName != null)
                {
                    TypeMethods item = null;
                    if (lst_obj[0] is Element || lst_obj[0] is McElement)
                    {
                        item = new TypeMethods(typeof(Element), GetExtensionMethods0(typeof(Element), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                        item = new TypeMethods(typeof(McElement), GetExtensionMethods0(typeof(McElement), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                    if (lst_obj[0].GetType() != typeof(Element))
                    {
                        item = new TypeMethods(lst_obj[0].GetType(), GetExtensionMethods0(lst_obj[0].GetType(), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                    if (basetypeX != typeof(Element) && basetypeX != typeof(McElement) && basetypeX != typeof(object))
                    {
                        item = new TypeMethods(basetypeX, GetExtensionMethods0(basetypeX, assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                }
                assemblyByName = GetAssemblyByName("DaltatiaAPI");
                if (assemblyByName != null)
                {
                    TypeMethods item = null;
                    if (lst_obj[0] is Element || lst_obj[0] is McElement)
                    {
                        item = new TypeMethods(typeof(Element), GetExtensionMethods0(typeof(Element), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                        item = new TypeMethods(typeof(McElement), GetExtensionMethods0(typeof(McElement), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                    if (lst_obj[0].GetType() != typeof(Element))
                    {
                        item = new TypeMethods(lst_obj[0].GetType(), GetExtensionMethods0(lst_obj[0].GetType(), assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                    if (basetypeX != typeof(Element) && basetypeX != typeof(McElement) && basetypeX != typeof(object))
                    {
                        item = new TypeMethods(basetypeX, GetExtensionMethods0(basetypeX, assemblyByName).ToList());
                        _lst_methods_types.Add(item);
                    }
                }
                NLogU.Set("RM.015");
                NLogU.Set("RM.016");
                // Entries for the same type are merged by full name: the first keeps all methods
                // from its group, the later ones are emptied. For example, Element from GetMethods
                // plus two extension assemblies becomes one Element entry holding all three lists,
                // in the order they were queued.
                foreach (IGrouping<string, TypeMethods> typeGroup in _lst_methods_types.GroupBy((TypeMethods x) => x.Type.FullName).ToList())
                {
                    typeGroup.First().Methods = typeGroup.SelectMany((TypeMethods x) => x.Methods).ToList();
                    typeGroup.Skip(1).ToList().ForEach(delegate (TypeMethods x)
                    {
                        x.Methods = new List<MethodInfo>();
                    });
                }
                // This drops the emptied duplicates and any type that contributed no methods, so
                // each remaining entry has a distinct full name.
                _lst_methods_types = (from x in _lst_methods_types
                                      where x.Methods.Count > 0
                                      select x).ToList();
                // Methods are emitted per type in merged-list order, and within each type they are
                // sorted by name.
                foreach (TypeMethods typeMethods in _lst_methods_types)
                {
                    foreach (MethodInfo method in typeMethods.Methods.OrderBy((MethodInfo x) => x.Name))
                    {
                        string returnTypePrefix = "";
                        string returnTypeName = "";
                        string methodSummary;
                        // Generic names carry a backtick arity, e.g. List`1 of XYZ is shown as
                        // List<XYZ>, and Dictionary`2 as Dictionary<String,XYZ>. Only the outer
                        // level is rewritten, so a nested argument keeps its raw name, e.g.
                        // List<List`1>.
                        if (method.ReturnType.Name.Contains('`'))
                        {
                            Type[] genericArguments = method.ReturnType.GetGenericArguments();
                            returnTypeName = method.ReturnType.Name.Replace("`" + genericArguments.Count(), "<" + McxMath.JoinList(genericArguments.Select((Type x) => x.Name), ",") + ">");
                        }
                        else
                        {
                            returnTypeName = method.ReturnType.Name;
                        }
                        ParameterInfo[] parameters = method.GetParameters();
                        List<XArgument> arguments = new List<XArgument>();
                        for (int m = 0; m < parameters.Length; m++)
                        {
                            ParameterInfo parameterInfo = parameters[m];
                            string name = parameterInfo.ParameterType.Name;
                            // Parameter types get the same backtick-to-angle-bracket rewrite as
                            // return types, with the same one-level limit.
                            if (parameterInfo.ParameterType.Name.Contains('`'))
                            {
                                Type[] parameterGenericArguments = parameterInfo.ParameterType.GetGenericArguments();
                                name = parameterInfo.ParameterType.Name.Replace("`" + parameterGenericArguments.Count(), "<" + McxMath.JoinList(parameterGenericArguments.Select((Type z) => z.Name), ",") + ">");
                            }
                            arguments.Add(new XArgument(name, parameters[m].Name));
                        }
                        methodSummary = "";
                        try
                        {
                            methodSummary = DocumentationExtensions.GetSummary(method);
                        }
                        catch { }
                        // Namespace label for the entry. The DaltatiaAPI check comes last, so it
                        // wins if a declaring type's name contains both strings.
                        string nameSpace = "Autodesk.Revit.DB";
                        if (method.DeclaringType.FullName.Contains("Quavevia"))
                        {
                            nameSpace = "Quavevia.Revit.DB";
                        }
                        if (method.DeclaringType.FullName.Contains("DaltatiaAPI"))
                        {
                            nameSpace = "DaltatiaAPI";
                        }
                        string sorter = text.Replace("Quavevia.Revit.DB", "Autodesk.Revit.DB");
                        XCombobox xcombobox = new XCombobox(returnTypePrefix + " (" + returnTypeName + ")", method.Name, arguments, text, nameSpace, "", isMethod: true, isParametr: true, method.DeclaringType.FullName.Contains("Quavevia") | method.DeclaringType.FullName.Contains("DaltatiaAPI"), methodSummary, sorter, nameSpace.Contains("Quavevia") | nameSpace.Contains("DaltatiaAPI"));
                        // & binds tighter than |, so the test reads (no get_ and no set_) or
                        // get_Parameter: property accessors are hidden except get_Parameter
                        // methods.
                        if (!method.Name.Contains("get_") & !method.Name.Contains("set_") | method.Name.Contains("get_Parameter"))
                        {
                            // The item goes both into the type's own lst_XCombobox and into the
                            // flat result, so the shared static list also carries these items
                            // after the call.
                            typeMethods.lst_XCombobox.Add(xcombobox);

                            list.Add(xcombobox);
                        }
                    }
                }

                NLogU.Set("RM.017");

                // Entries from MsdnMethods.Get are added for every object and carry "List" as the
                // namespace plus the entry's URL.
                List<MsdnMethod> msdnMethods = MsdnMethods.Get();
                list.AddRange(from x in msdnMethods
                              select new XCombobox(x.ResultType.ToString(), x.MethodName.ToString(), x.Signature.Select((Argument y) => new XArgument(y.ArgType.ToString(), "")).ToList(), text, "List", x.URL, isMethod: true, isParametr: true, isQuavevia: false));
            }
            // These query and property-access items are appended after the block on every call, so
            // they always end the returned list, whatever object was passed.
            list.Add(new XCombobox("", "OrderBy", new List<XArgument>
            {
                new XArgument("Double", "<set property> or [set parameter]")
            }, "", "List", "", isMethod: true, isParametr: true, isQuavevia: false));
            list.Add(new XCombobox("", "OrderByDescending", new List<XArgument>
            {
                new XArgument("Double", "<set property> or [set parameter]")
            }, "", "List", "", isMethod: true, isParametr: true, isQuavevia: false));
            list.Add(new XCombobox("", "Select", new List<XArgument>
            {
                new XArgument("", "<set property> or [set parameter]")
            }, "", "List", "", isMethod: true, isParametr: true, isQuavevia: false));
            list.Add(new XCombobox("", "Where", new List<XArgument>
            {
                new XArgument("", "<set property> or [set parameter] math_symbol(= != >= <= .Contains() .StartsWith() .EndsWith() .Equals()")
            }, "", "List", "", isMethod: true, isParametr: true, isQuavevia: false));
            NLogU.Set("RM.018");
            list.Add(new XCombobox("(object)", "GetPropertyValue", new List<XArgument>
            {
                new XArgument("String", "property")
            }, "", "", "", isMethod: true, isParametr: true, isQuavevia: false));
            list.Add(new XCombobox("", "SetPropertyValue", new List<XArgument>
            {
                new XArgument("String", "property"),
                new XArgument("object", "obj")
            }, "", "", "", isMethod: true, isParametr: true, isQuavevia: false));
            return list;
        }

        /// <summary>
        /// Pairs each enum name with the value at the same index, relying on Enum.GetNames and
        /// Enum.GetValues using the same value order.
        /// </summary>
        public static List<XCombobox> GetXComboboxByEnum(Type myType)
        {
            int num = 0;
            Array values = Enum.GetValues(myType);
            List<XCombobox> list = new List<XCombobox>();
            foreach (string value in Enum.GetNames(myType))
            {
                // The value's ToString can differ from the name for aliases: if A and B both equal
                // 1, both items may carry the same text.
                string text = values.GetValue(num).ToString();
                string summary = "";
                XCombobox item = new XCombobox("", value, new List<XArgument>(), text, "", "", isMethod: false, isParametr: false, isQuavevia: false, summary, text, myType.FullName.Contains("Quavevia") | myType.FullName.Contains("DaltatiaAPI"));
                num++;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Groups items by trimmed ReturnType plus Value and keeps the one with the longest
        /// Summary; on a tie the earliest stays, since OrderByDescending is stable. The result is
        /// sorted on the string BackColorIndex + Value, so the index part compares as text, not as
        /// a number.
        /// </summary>
        public static List<XCombobox> GetXComboboxGrouping(List<XCombobox> lst_XComboBox)
        {
            return (from x in (from x in lst_XComboBox
                               group x by x.ReturnType.Trim() + x.Value.Trim()).Select(delegate (IGrouping<string, XCombobox> x)
                               {
                                   return x.OrderByDescending((XCombobox y) => y.Summary.Count()).FirstOrDefault();
                               })
                    orderby x.BackColorIndex.ToString() + x.Value
                    select x).ToList();
        }

        /// <summary>
        /// Opens the property dialog for the first object; myType is not used. An empty list
        /// returns at once, without the dialog and without setting _break_process.
        /// </summary>
        public static List<object> Return_M(Type myType, List<object> lst_obj)
        {
            try
            {
                Settings.IsActivateDialogProps = true;
                NLogU.Set("RM.001");
                if (lst_obj.Count == 0)
                {
                    return new List<object>();
                }
                object objForEdit = lst_obj[0];

                // The dialog starts with an empty item list and gets the object itself, so
                // whatever it shows comes from that object.
                PropertySelect1 propertySelect = new PropertySelect1(new List<XCombobox>(), objForEdit, TypeDialogItems.Property, McLanguage.Get(Resources.UText.Копировать));
                propertySelect.ShowDialog();
                Settings._break_process = true;
            }
            catch (Exception ex)
            {
                // All exceptions are logged together with NLogU.Get and swallowed, and the caller
                // always receives an empty list.
                NLogU.SetLogger(ex?.ToString() + ": " + NLogU.Get());
            }

            return new List<object>();
        }

        /// <summary>
        /// Lists an enum type's members in the dialog, with ButtonText as the caller-supplied
        /// button label. It always returns an empty list, even when the dialog or the listing
        /// throws.
        /// </summary>
        public static List<object> Return_E(Type myType, string ButtonText)
        {
            try
            {
                Settings.IsActivateDialogProps = true;
                NLogU.Set("RM.001");
                List<XCombobox> xComboboxGrouping = new List<XCombobox>();
                // Enum items come in declaration-value order from GetXComboboxByEnum, with empty
                // summaries and no grouping.
                xComboboxGrouping = GetXComboboxByEnum(myType);

                PropertySelect1 propertySelect = new PropertySelect1(xComboboxGrouping, myType, TypeDialogItems.Enum, ButtonText);
                propertySelect.ShowDialog();
                Settings._break_process = true;
            }
            catch (Exception ex)
            {
                NLogU.SetLogger(ex?.ToString() + ": " + NLogU.Get());
            }
            return new List<object>();
        }
    }
}

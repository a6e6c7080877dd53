/*
 * Supports a property-picking dialog and a reflection-based argument builder.
 * GetXComboboxByParameter turns an element's instance and type parameters into bracketed tokens,
 * and Return_P and Return_P1 pass such lists, or the names of three enums, to a modal
 * PropertySelect1 form; both then set Settings._break_process and return an empty list. The
 * documentation helpers fill the static loadedXmlDocumentation dictionary from an assembly's
 * side-by-side XML file and look entries up by member ID keys built from an "F:", "E:", "T:" or
 * "P:" prefix, so LoadXmlDocumentation must run before a lookup can return text.
 * SignatureToParameters converts textual "(Type)value" arguments into objects, with GetTypeBy and
 * GetEnum resolving type names through fixed aliases and a search of named assemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavevia.Revit.DB;
using Quavevia.Proc.Resources;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Quavevia.Proc.Forms;
using Quavevia.Proc.Functions;
using System.Reflection;
using System.Xml;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.IO;
using System.ComponentModel;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        public static List<XCombobox> GetXComboboxByParameter(McElement mcel)
        {
            // Entries are built in two groups: instance parameters first, then the type element's
            // parameters. Each group drops names starting with "&" and is sorted by name on its
            // own, so the two groups are never interleaved.
            List<XCombobox> lst_XCombobox = new List<XCombobox>();

            mcel.Element.GetOrderedParameters().Where(x => !x.Definition.Name.StartsWith("&")).OrderBy(x => x.Definition.Name).ToList().ForEach(x =>
            {
                string pname = x.Definition.Name;
                string pvalue = "";

                // A built-in parameter's token carries the BuiltInParameter enum member name
                // rather than its display name. Either way, the display name is passed as the
                // entry's label.
                if (McxParameter.IsSystemParameter(x))
                {
                    // Example: a built-in parameter becomes "[BuiltInParameter.<member>]", while a
                    // non-system parameter named Width becomes "[Width]".
                    pvalue = "[BuiltInParameter." + McxParameter.GetBuiltInParameter(x).ToString() + "]";
                    XCombobox xc = new("", pvalue, new List<XArgument>(), pvalue, "", "", false, false, false, pname, pname, false);

                    lst_XCombobox.Add(xc);
                }
                else
                {
                    string pvalue2 = "[" + pname + "]";

                    XCombobox xc = new("", pvalue2, new List<XArgument>(), pvalue2, "", "", false, false, false, pname, pname, false);
                    lst_XCombobox.Add(xc);
                }
            });
            // Type parameters are added only when McxElementType.IsValidType accepts the element.
            // A name present on both instance and type yields two entries that differ only by the
            // "type:" prefix, e.g. "[Width]" and "[type:Width]".
            if (McxElementType.IsValidType(mcel))
            {
                mcel.GetTypeElement().GetOrderedParameters().Where(x => !x.Definition.Name.StartsWith("&")).OrderBy(x => x.Definition.Name).ToList().ForEach(x =>
                {
                    string pname = x.Definition.Name;
                    string pvalue = "";
                    if (McxParameter.IsSystemParameter(x))
                    {
                        pvalue = "[type:BuiltInParameter." + McxParameter.GetBuiltInParameter(x).ToString() + "]";
                        XCombobox xc = new("", pvalue, new List<XArgument>(), pvalue, "", "", false, false, false, pname, pname, false);

                        lst_XCombobox.Add(xc);
                    }
                    else
                    {
                        string pvalue2 = "[type:" + pname + "]";
                        XCombobox xc = new("", pvalue2, new List<XArgument>(), pvalue2, "", "", false, false, false, pname, pname, false);
                        lst_XCombobox.Add(xc);
                    }
                });
            }
            return lst_XCombobox;
        }

        public static List<object> Return_P(McElement mcel, string ValueX)
        {
            Settings.IsActivateDialogProps = true;
            // ValueX is resolved to elements and filtered through McxElement.IsValid. If none
            // survive, the caller's element is used; otherwise the first resolved element replaces
            // it as the dialog's target.
            List<McElement> mcels = ToElements(ValueX).Where(x => McxElement.IsValid(x)).ToList();
            if (mcels.Count == 0)
            {
                mcels = new List<McElement> { mcel };
            }
            else
            {
                mcel = mcels.First();
            }

            // istd_value is fixed at 1, so the parameter entries are always built here.
            int istd_value = 1;
            List<XCombobox> xcombobox = new List<XCombobox>();
            if (istd_value != 0)
            {
                xcombobox = GetXComboboxByParameter(mcel);
            }
            // The form receives the entries, the target element, TypeDialogItems.Parameter and a
            // caption from McLanguage.Get(UText.Копировать).
            PropertySelect1 propertySelectForm = new(xcombobox, mcel, TypeDialogItems.Parameter, McLanguage.Get(UText.Копировать));

            propertySelectForm.ShowDialog();
            // ShowDialog is modal, so this flag is set only after the form closes. The empty list
            // is returned whatever the user picked.
            Settings._break_process = true;
            return new List<object> { };
        }

        public static List<object> Return_P1(string ValueX)
        {
            Settings.IsActivateDialogProps = true;
            List<McElement> mcels = ToElements(ValueX).Where(x => McxElement.IsValid(x)).ToList();
            // Each text item from ValueX goes through XElement.ConvertToObject. With no text items
            // the method returns at once, before any entries are built and without showing the
            // form, even when elements were resolved.
            List<object> vls = ToListText(ValueX).Select(x => XElement.ConvertToObject(x)).ToList();
            bool istd_value = true;
            if (vls.Count == 0)
            {
                return new List<object> { };
            }
            List<XCombobox> xcombobox = new();
            if (istd_value)
            {
                // Entries list the member names of SubAtomE, then SubAtomProp, then SubAtom, in
                // that order. Unlike parameter entries, they pass true as the eighth argument and
                // an empty string as the tenth.
                foreach (string prop in Enum.GetNames(typeof(SubAtomE)))
                {
                    xcombobox.Add(new XCombobox("", prop, new List<XArgument>(), prop, "", "", false, true, false, "", prop, false));
                }
            }
            foreach (string prop in Enum.GetNames(typeof(SubAtomProp)))
            {
                xcombobox.Add(new XCombobox("", prop, new List<XArgument>(), prop, "", "", false, true, false, "", prop, false));
            }
            foreach (string prop in Enum.GetNames(typeof(SubAtom)))
            {
                xcombobox.Add(new XCombobox("", prop, new List<XArgument>(), prop, "", "", false, true, false, "", prop, false));
            }

            // The dialog target defaults to the first converted text value, but a valid resolved
            // element takes precedence.
            object obj0 = vls[0];
            if (mcels.Count > 0)
            {
                obj0 = mcels.First();

            }

            PropertySelect1 propertySelectForm = new(xcombobox, obj0, TypeDialogItems.McProperty, McLanguage.Get(UText.Копировать));
            propertySelectForm.ShowDialog();
            Settings._break_process = true;
            return new List<object> { };
        }

        internal static void Return_LookUp(List<McElement> els)
        {

        }

        /// <summary>
        /// On a partial load failure, the types that did load are kept and the null slots for
        /// failed types are dropped, so callers still get a usable sequence.
        /// </summary>
        private static IEnumerable<Type> GetTypesSafely(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(x => x != null);
            }
        }

        internal static List<System.Type> GetListTypes()
        {
            // Holds open generic definitions plus the static Enumerable class, so the method list
            // below also takes in the LINQ extension methods.
            return new List<System.Type>() { typeof(IList<>), typeof(List<>), typeof(ICollection<>), typeof(IEnumerable<>), typeof(System.Linq.Enumerable) };
        }

        internal static List<MethodInfo> GetMethodsListAll()
        {
            // GetMethods without binding flags returns public methods only. For an interface, it
            // returns only the members that interface declares itself. Same-named methods from
            // different types each appear separately.
            List<MethodInfo> mis = new();
            foreach (var item in GetListTypes())
            {
                mis.AddRange(item.GetMethods());
            }
            return mis;
        }

        #region HELP DOCUMENTATION
        /// <summary>Gets documentation for a method, property, field, constructor, etc.</summary>
        public static string GetDocumentation(MemberInfo memberInfo)
        {
            // Checks run in a fixed order. Fields and events are looked up directly, properties
            // and types are cast to reach the more specific overloads, and constructors, methods
            // and any other kind yield null. Casting to TypeInfo selects the Type overload, since
            // TypeInfo derives from Type.
            if (memberInfo.MemberType.HasFlag(MemberTypes.Field))
                return GetMemberDocumentation("F:", memberInfo);
            if (memberInfo.MemberType.HasFlag(MemberTypes.Property))
                return GetDocumentation((PropertyInfo)memberInfo);
            if (memberInfo.MemberType.HasFlag(MemberTypes.Event))
                return GetMemberDocumentation("E:", memberInfo);
            if (memberInfo.MemberType.HasFlag(MemberTypes.Constructor))
                return null;
            if (memberInfo.MemberType.HasFlag(MemberTypes.Method))
                return null;
            if (memberInfo.MemberType.HasFlag(MemberTypes.TypeInfo) || memberInfo.MemberType.HasFlag(MemberTypes.NestedType))
                return GetDocumentation((TypeInfo)memberInfo);
            return null;
        }

        public static string GetDirectoryPath(Assembly assembly)
        {
            var uriBuilder = new UriBuilder(assembly.CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
        }

        internal static void LoadXmlDocumentation(Assembly assembly)
        {
            // An assembly is recorded only after its XML file was found and read. An assembly
            // without a file is not recorded, so a later call looks for the file again.
            if (loadedAssemblies.Contains(assembly))
                return;

            // The file must sit beside the assembly and be named after it, e.g. Foo.dll pairs with
            // Foo.xml in the same folder.
            var xmlDocumentationFilePath = Path.Combine(GetDirectoryPath(assembly), assembly.GetName().Name + ".xml");
            if (File.Exists(xmlDocumentationFilePath))
            {
                LoadXmlDocumentation(File.ReadAllText(xmlDocumentationFilePath));
                loadedAssemblies.Add(assembly);
            }
        }

        public static void LoadXmlDocumentation(string xmlDocumentation)
        {
            using (var reader = XmlReader.Create(new StringReader(xmlDocumentation)))
            {
                while (reader.Read())
                {
                    // Each member element is stored under its name attribute, e.g.
                    // "P:Ns.Type.Prop", with its inner XML as the value. A repeated name
                    // overwrites the earlier entry.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "member")
                    {
                        var name = reader["name"];
                        loadedXmlDocumentation[name] = reader.ReadInnerXml();
                    }
                }
            }
        }

        #region Helpers

        private static string XmlDocumentationKeyHelper(string typeFullNameString, string memberNameString)
        {
            // The greedy pattern removes everything from the first "[" to the last "]", which
            // strips generic argument lists from FullName. "+" becomes "." so nested types match
            // the doc ID form. Example: "Ns.Outer+Inner" with member "Name" gives
            // "Ns.Outer.Inner.Name".
            var key = Regex.Replace(typeFullNameString, @"\[.*\]", string.Empty).Replace('+', '.');
            if (memberNameString != null)
                key += "." + memberNameString;
            return key;
        }

        private static string GetMemberDocumentation(string prefix, MemberInfo memberInfo)
        {
            var key = prefix + XmlDocumentationKeyHelper(memberInfo.DeclaringType.FullName, memberInfo.Name);
            // TryGetValue leaves the output null on a miss, so an undocumented or not-yet-loaded
            // member returns null.
            loadedXmlDocumentation.TryGetValue(key, out string xmlDocumentation);
            return xmlDocumentation;
        }

        #endregion Helpers

        /// <summary>Gets documentation for a class or interface.</summary>
        public static string GetDocumentation(Type type)
        {
            // A type key carries no member part, because memberNameString is null.
            var key = "T:" + XmlDocumentationKeyHelper(type.FullName, null);
            loadedXmlDocumentation.TryGetValue(key, out string xmlDocumentation);
            return xmlDocumentation;
        }

        /// <summary>Gets documentation for a property.</summary>
        public static string GetDocumentation(PropertyInfo propertyInfo)
        {
            // Only the declaring type and property name form the key, so an indexer's parameter
            // list is not part of it.
            var key = "P:" + XmlDocumentationKeyHelper(propertyInfo.DeclaringType.FullName, propertyInfo.Name);
            loadedXmlDocumentation.TryGetValue(key, out string xmlDocumentation);
            return xmlDocumentation;
        }
        #endregion

        private static List<object> SignatureToParameters(List<string> parameters, Element el_this, object obj0, ValueType typet)
        {
            List<object> objects = new List<object>();
            foreach (string p in parameters)
            {
                try
                {
                    // A null, empty or literal "null" entry yields a null argument, which keeps
                    // the output aligned with the input positions.
                    if (p == "null" || p == null || string.IsNullOrEmpty(p))
                    {
                        objects.Add(null);
                        continue;
                    }
                    // NLogU.Set records the current step marker, and the catch below appends
                    // NLogU.Get() to the message, so a failure names the last step reached.
                    NLogU.Set("StP.001");
                    // An entry reads "(Type)value", or is a bare value treated as string. For
                    // example, "(Double)1200" gives arg_type "Double" and arg_value "1200".
                    int end = p.IndexOf(')');
                    string arg_type = "string";
                    string arg_value = "";
                    if (p.StartsWith("("))
                    {
                        // An entry that starts with "(" but has no ")" makes Substring throw, and
                        // the catch below rethrows it.
                        arg_type = p.Substring(1, end - 1);
                        // Replace removes every occurrence of "(Type)", not only the leading one.
                        arg_value = p.Replace("(" + arg_type + ")", "");
                    }
                    else
                    {
                        arg_value = p;
                    }
                    NLogU.Set("StP.002");
                    // For list notation, typ0 is the List type and typesingle is its element type;
                    // otherwise typesingle stays null.
                    Type typ0 = GetTypeBy(arg_type, out Type typesingle);
                    NLogU.Set("StP.003");
                    arg_value = Functions.Base.GetVariable(arg_value);
                    NLogU.Set("StP.004");
                    // A value wrapped in "<" and ">" is replaced by a property value from
                    // GetValueProperty. For "<Width>", the split gives "", "Width" and "", so
                    // index 1 is the name.
                    if (arg_value.StartsWith("<") && arg_value.EndsWith(">"))
                    {
                        string property_name = arg_value.Split(new string[] { "<", ">" }, StringSplitOptions.None)[1];
                        arg_value = GetValueProperty(el_this, obj0, property_name, typet);
                    }
                    NLogU.Set("StP.005");
                    // The replacement comes after the property check, so ‹ and › let a value
                    // contain literal angle brackets without being read as a property reference.
                    arg_value = arg_value.Replace("‹", "<").Replace("›", ">");
                    // When GetTypeBy finds no type, the argument is parsed as an enum found by
                    // GetEnum instead.
                    if (typ0 != null)
                    {
                        NLogU.Set("StP.006");
                        TypeConverter typeConverter = TypeDescriptor.GetConverter(typ0);
                        NLogU.Set("StP.007");
                        Type typpp = typ0;
                        // typpp is the element type for lists and typ0 otherwise, so the enum
                        // check below also covers lists of enums.
                        if (typesingle != null) { typpp = typesingle; }
                        // "BasisZ" for an XYZ argument is mapped straight to XYZ.BasisZ rather
                        // than sent through a converter.
                        if (typ0 == typeof(XYZ) && arg_value == "BasisZ")
                        {
                            objects.Add(XYZ.BasisZ);
                        }
                        else if (arg_value.StartsWith("(Object)") || arg_value.StartsWith("<(Object)"))
                        {
                            NLogU.Set("StP.008");
                            // If typesingle is set and ToListText yields any items, a List of the
                            // element type is built from each item's GetXObject result. The list
                            // is held as dynamic so Add binds at run time. Otherwise the whole
                            // value becomes one object.
                            if (McxMath.ToListText(arg_value).Count() > 0 && typesingle != null)
                            {
                                object colltype = Activator.CreateInstance(typeof(List<>).MakeGenericType(new Type[] { typesingle }));
                                dynamic objectColl = Convert.ChangeType(colltype, colltype.GetType());
                                McxMath.ToListText(arg_value).ForEach(x =>
                                {
                                    object xobj = XElement.GetXObject(x);
                                    dynamic xobjcon = Convert.ChangeType(xobj, xobj.GetType());
                                    objectColl.Add(xobjcon);
                                });
                                objects.Add(objectColl);
                            }
                            else
                            {
                                objects.Add(XElement.GetXObject(arg_value));
                            }
                            NLogU.Set("StP.009");
                        }
                        else if (typpp.IsEnum)
                        {
                            NLogU.Set("StP.010");
                            EnumConverter econv = new(typpp);

                            // List items are converted with the same EnumConverter, and any item
                            // that fails throws out to the outer catch.
                            if (McxMath.ToListText(arg_value).Count() > 0 && typesingle != null)
                            {
                                object colltype = Activator.CreateInstance(typeof(List<>).MakeGenericType(new Type[] { typesingle }));
                                dynamic objectColl = Convert.ChangeType(colltype, colltype.GetType());
                                McxMath.ToListText(arg_value).ForEach(x =>
                                {
                                    dynamic el = econv.ConvertFromInvariantString(x);
                                    objectColl.Add(el);
                                });
                                objects.Add(objectColl);
                            }
                            else
                            {
                                try
                                {
                                    objects.Add(econv.ConvertFromInvariantString(arg_value));
                                }
                                catch
                                {
                                    // If the invariant parse fails, exported enums in these
                                    // assemblies are searched, in order, for a full name ending in
                                    // "." plus the simple name. The first one that converts wins.
                                    // If none converts, the loop ends with nothing added for this
                                    // entry.
                                    List<string> APIs = new();
                                    APIs.Add("RevitAPI");
                                    APIs.Add("RevitAPIUI");
                                    APIs.Add("QuaveviaDBAPI");
                                    APIs.Add("QuaveviaUIAPI");
                                    APIs.Add("DaltatiaAPI");

                                    foreach (string api in APIs)
                                    {
                                        Assembly assApi = GetAssemblyByName(api);
                                        if (assApi != null)
                                        {
                                            Type typenum = assApi.GetExportedTypes().Where(x => x.IsEnum).FirstOrDefault(x => x.FullName.EndsWith("." + typpp.Name));
                                            if (typenum != null)
                                            {
                                                try
                                                {
                                                    econv = new(typenum);
                                                    objects.Add(econv.ConvertFromInvariantString(arg_value));
                                                    break;
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                            }
                            NLogU.Set("StP.011");
                        }
                        else if (typ0 != typeof(double) && typ0 != typeof(Int32))
                        {
                            if (McxMath.ToListText(arg_value).Count() > 0 && typesingle != null)
                            {
                                object colltype = Activator.CreateInstance(typeof(List<>).MakeGenericType(new Type[] { typesingle }));
                                dynamic objectColl = Convert.ChangeType(colltype, colltype.GetType());
                                // Items are converted from their text to the element type, and an
                                // item that does not convert is dropped without error.
                                McxMath.ToListText(arg_value).ForEach(x =>
                                {
                                    try
                                    {
                                        objectColl.Add((dynamic)TypeDescriptor.GetConverter(typesingle).ConvertFromInvariantString(x));
                                    }
                                    catch { }
                                });
                                objects.Add(objectColl);
                            }
                            else
                            {
                                NLogU.Set("StP.012:" + arg_value);
                                try
                                {
                                    // If the type's converter rejects the text, an EnumConverter
                                    // over typ0 is tried with culture-dependent parsing; a failure
                                    // there reaches the outer catch.
                                    objects.Add(typeConverter.ConvertFromInvariantString(arg_value));
                                }
                                catch
                                {
                                    EnumConverter converter = new(typ0);
                                    objects.Add(converter.ConvertFromString(arg_value));
                                }
                            }
                            NLogU.Set("StP.013");
                        }
                        else
                        {
                            // Only single double or Int32 values reach here, where "int" maps to
                            // Int32 as well. Example: "(Double)1200" gives "1200", which passes
                            // through ToFeets before the double converter parses it.
                            NLogU.Set("StP.014=" + arg_value + ":" + typ0.Name);
                            objects.Add(typeConverter.ConvertFromInvariantString(ToFeets(arg_value)));
                            NLogU.Set("StP.015");
                        }
                    }
                    else
                    {
                        NLogU.Set("StP.016");
                        // GetEnum matches arg_type by simple name. When it returns null,
                        // Enum.Parse throws, and the catch below reports it.
                        Type typ1 = GetEnum(arg_type);
                        NLogU.Set("StP.017");
                        objects.Add(Enum.Parse(typ1, arg_value));
                        NLogU.Set("StP.018");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure stops the loop, so no partial list is returned. The original
                    // message plus the last NLogU step marker becomes the text of the new
                    // exception.
                    throw new ArgumentOutOfRangeException(ex.Message + ": " + NLogU.Get());
                }
            }
            return objects;
        }

        /// <summary>
        /// Returns the first enum whose simple name equals enum_str, searching QuaveviaDBAPI, then
        /// RevitAPI, then RevitAPIUI. A same-named enum in an earlier assembly shadows later ones.
        /// Returns null when none match.
        /// </summary>
        public static Type GetEnum(string enum_str)
        {
            List<string> APIs_Name = new();
            APIs_Name.Add("QuaveviaDBAPI");
            APIs_Name.Add("RevitAPI");
            APIs_Name.Add("RevitAPIUI");
            foreach (string api in APIs_Name)
            {
                // Assemblies are searched in list order, and the first enum found is returned
                // without looking further.
                Assembly assembly = GetAssemblyByName(api);
                foreach (Type type in assembly.GetTypes())
                {
                    // The match is on Type.Name and is case-sensitive. Nested enums qualify too,
                    // since GetTypes includes nested types.
                    if (type.IsEnum && type.Name == enum_str)
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves a signature type name, where "‹X›" means a list of X. For a list, typesingle is
        /// the element type, e.g. double for "‹Double›", and the result is List of that type.
        /// </summary>
        private static Type GetTypeBy(string type, out Type typesingle)
        {
            bool isList = false;
            typesingle = null;
            #region LIST
            // Only the text between the first ‹ and the next › is kept. For example, "‹Id›" gives
            // typesingle ElementId and returns List<ElementId>.
            if (type.Contains("‹") && type.Contains("›"))
            {
                type = type.Split("‹")[1].Split("›")[0];

                isList = true;
                // The aliases are case-sensitive; "int" and "Int32" both map to Int32. A name
                // missing here keeps typesingle null, and resolution continues below with isList
                // set.
                if (type == "int") { typesingle = typeof(int); }
                if (type == "Int16") { typesingle = typeof(short); }
                if (type == "Int32") { typesingle = typeof(Int32); }
                if (type == "string") { typesingle = typeof(string); }
                if (type == "bool") { typesingle = typeof(bool); }
                if (type == "Boolean") { typesingle = typeof(bool); }
                if (type == "String") { typesingle = typeof(string); }
                if (type == "Double") { typesingle = typeof(double); }
                if (type == "double") { typesingle = typeof(double); }
                if (type == "Id") { typesingle = typeof(ElementId); }
                if (type == "id") { typesingle = typeof(ElementId); }
                if (type == "XYZ") { typesingle = typeof(XYZ); }
                if (typesingle != null) { return typeof(List<>).MakeGenericType(typesingle); }
            }
            #endregion

            #region BCAT
            // These are the same aliases as the list block, returned as single types; "Int16"
            // gives short.
            if (type == "int") { return typeof(int); }
            if (type == "Int16") { return typeof(Int16); }
            if (type == "Int32") { return typeof(Int32); }
            if (type == "string") { return typeof(string); }
            if (type == "bool") { return typeof(bool); }
            if (type == "Boolean") { return typeof(bool); }
            if (type == "String") { return typeof(string); }
            if (type == "Double") { return typeof(double); }
            if (type == "double") { return typeof(double); }
            if (type == "Id") { return typeof(ElementId); }
            if (type == "id") { return typeof(ElementId); }
            if (type == "XYZ") { return typeof(XYZ); }
            #endregion

            #region OTHER
            // Other names are matched by simple name in RevitAPI, then QuaveviaDBAPI,
            // QuaveviaUIAPI and DaltatiaAPI. The first assembly with a match wins.
            Type[] templates = GetAssemblyByName("RevitAPI").GetTypes();
            Type Type1 = templates.FirstOrDefault(x => x.Name == type);

            if (templates.Count() > 1)
            {
                // A public type with the requested name is preferred over a non-public one that
                // appears earlier in the array.
                Type publicType = templates.FirstOrDefault(x => x.Name == type && x.IsPublic);
                if (publicType != null) { Type1 = publicType; }
            }

            if (Type1 == null)
            {
                Type1 = GetAssemblyByName("QuaveviaDBAPI").GetTypes().FirstOrDefault(x => x.Name == type);
            }
            if (Type1 == null)
            {
                Type1 = GetAssemblyByName("QuaveviaUIAPI").GetTypes().FirstOrDefault(x => x.Name == type);
            }
            if (Type1 == null)
            {
                Type1 = GetAssemblyByName("DaltatiaAPI").GetTypes().FirstOrDefault(x => x.Name == type);
            }
            // For a list whose element name was not in the alias block, the type found by the
            // search becomes the element type, and a List of it is returned.
            if (isList)
            {
                if (typesingle == null) { typesingle = Type1; }
                Type1 = typeof(List<>).MakeGenericType(new Type[] { typesingle });
            }
            // A null result tells SignatureToParameters to fall back to GetEnum.
            if (Type1 != null) { return Type1; }
            #endregion
            return null;
        }
    }
}

/*
 * Reflection helpers that find a method by name and argument types so it can be invoked by name.
 * There are two sources: extension methods in a loaded assembly whose first parameter is exactly a
 * given type, and public non-virtual methods of string. The two GetExtensionMethod overloads take
 * candidates from GetExtensionMethods. The typed overload and GetExtensionMethodSystem narrow the
 * candidates with a fixed chain of tie-breaks, ending in a position-by-position match on parameter
 * type names. IsList and IsDictionary sort objects by their generic type definition, and every
 * member is static with no shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    public partial class Properties

    {
        /// <summary>
        /// Returns the loaded assembly whose simple name equals name, or null if none is loaded;
        /// SingleOrDefault throws if two loaded assemblies share that name.
        /// </summary>
        private static Assembly GetAssemblyByName(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().
                   SingleOrDefault(assembly => assembly.GetName().Name == name);
        }
        /// <summary>
        /// Same query as GetExtensionMethods: the first parameter must equal type exactly, so a
        /// method declared on a base or derived type is not returned.
        /// </summary>
        private static IEnumerable<MethodInfo> GetExtensionMethods0(Type type, Assembly extensionsAssembly)
        {
            return
                from t in extensionsAssembly.GetTypes()
                where !t.IsGenericType && !t.IsNested
                from m in t.GetMethods(BindingFlags.Static
                    | BindingFlags.Public)
                let p = new { t, m }
                where p.m.IsDefined(typeof(ExtensionAttribute), false)
                where p.m.GetParameters()[0].ParameterType == type
                select p.m;
        }
        private static IEnumerable<MethodInfo> GetExtensionMethods(Type type, Assembly extensionsAssembly)
        {
            // The IsDefined filter comes before the parameter check, so GetParameters()[0] is read
            // only on extension methods, which always have at least one parameter. GetTypes runs
            // only when the result is enumerated.
            return
            from t in extensionsAssembly.GetTypes()
            where !t.IsGenericType && !t.IsNested
            from m in t.GetMethods(BindingFlags.Static
                | BindingFlags.Public)
            let p = new { t, m }
            where p.m.IsDefined(typeof(ExtensionAttribute), false)
            where p.m.GetParameters()[0].ParameterType == type
            select p.m;
        }
        private static IEnumerable<MethodInfo> GetExtensionMethodSystems(Type type, Assembly extensionsAssembly)
        {
            return
            from t in extensionsAssembly.GetTypes()
            where !t.IsGenericType && !t.IsNested
            from m in t.GetMethods(BindingFlags.Static | BindingFlags.Public)
            let p = new { t, m }
            where p.m.IsDefined(typeof(ExtensionAttribute), false)
            where p.m.GetParameters()[0].ParameterType == type
            select p.m;
        }
        private static MethodInfo GetExtensionMethod(Type type, Assembly extensionsAssembly, string name)
        {
            // Matches on name alone, so among overloads the one reflection lists first wins.
            return GetExtensionMethods(type, extensionsAssembly).FirstOrDefault(m => m.Name == name);
        }
        /// <summary>
        /// When typebase is McElement, Element or ElementId, type passes only if it is one of those
        /// three or its direct BaseType is Element. A class two levels below Element fails, because
        /// only BaseType is checked. Any other typebase lets every type pass.
        /// </summary>
        private static bool isMcElOrElemOrId(Type type, Type typebase)
        {
            if (typebase == typeof(Quavevia.Revit.DB.McElement)| typebase == typeof(Autodesk.Revit.DB.Element) | typebase == typeof(Autodesk.Revit.DB.ElementId))
            {
                if (type == typeof(Quavevia.Revit.DB.McElement))
                    return true;
                else if (type == typeof(Autodesk.Revit.DB.Element))
                    return true;
                else if (type == typeof(Autodesk.Revit.DB.ElementId))
                    return true;
                else if (type.BaseType == typeof(Autodesk.Revit.DB.Element))
                    return true;
                else
                    return false;
            }
            else
            { return true; }
        }
        private static MethodInfo GetExtensionMethod(Type type, Assembly extensionsAssembly, string name, Type[] types)
        {
            List<MethodInfo> Mw = new List<MethodInfo>();
            // Keeps methods named name with either types.Length parameters or one more, so types
            // may leave out the extension target; for a types array of length 2, methods with 2 or
            // 3 parameters qualify.
            Mw = GetExtensionMethods(type, extensionsAssembly).Where(m => m.Name == name && (m.GetParameters().Count() == types.Length | m.GetParameters().Count() == types.Length + 1)).Where(m => isMcElOrElemOrId(m.GetParameters()[0].ParameterType, type)).ToList();
            // Tie-breaks in order: no candidate gives null, a single candidate wins, then a unique
            // candidate with exactly types.Length parameters whose first parameter is type, then
            // one whose first parameter is type's base type, then Element when type is McElement,
            // then any unique candidate with exactly types.Length parameters.
            if (!Mw.Any())
                return null;
            else if (Mw.Count() == 1)
                return Mw.First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters()[0].ParameterType == type).Count() == 1)
                return Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters()[0].ParameterType == type).First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length && (m.GetParameters()[0].ParameterType == type.BaseType)).Count() == 1)
                return Mw.Where(m => m.GetParameters().Count() == types.Length && (m.GetParameters()[0].ParameterType == type.BaseType)).First();
            else if (type == typeof(Quavevia.Revit.DB.McElement) && Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters()[0].ParameterType == typeof(Autodesk.Revit.DB.Element)).Count() == 1)
                return Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters()[0].ParameterType == typeof(Autodesk.Revit.DB.Element)).First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length).Count() == 1)
                return Mw.Where(m => (m.GetParameters().Count() == types.Length)).First();
            else
            {
                // Fallback returns the first candidate whose parameter type names equal those in
                // types at each position. Parameters past types.Length are not checked. The
                // comparison uses Name only, so same-named types from different namespaces match.
                foreach (var item in Mw)
                {
                    var parameters = item.GetParameters();
                    Boolean k = true;
                    for (byte i = 0; i < types.Length; i++)
                    {
                        if (parameters.Count() > i)
                        {
                            Type parType = parameters[i].ParameterType;
                            // typeof(Nullable<>).GetGenericTypeDefinition() is Nullable<> itself,
                            // so an int? parameter is compared as Int32.
                            if (parType.IsGenericType && parType.GetGenericTypeDefinition() == typeof(Nullable<>).GetGenericTypeDefinition())
                                parType = Nullable.GetUnderlyingType(parType);
                            if (parType.Name != types[i].Name)
                                k = false;
                        }
                        else {k = false; }
                    }
                    if (k == true) { return item; }
                }
                return null;
            }
        }
        /// <summary>
        /// Runs the same selection over string's public non-virtual methods, static and instance
        /// alike, keeping those with at least types.Length parameters. Example: name "Substring"
        /// with types [Int32] finds Substring(int) and Substring(int,int); neither first parameter
        /// is string or object, and exactly one has one parameter, so Substring(int) is returned.
        /// </summary>
        private static MethodInfo GetExtensionMethodSystem(string name, Type[] types)
        {
            List<MethodInfo> Mw = new List<MethodInfo>();
            Type type = typeof(string);
            // Requiring IsVirtual false drops virtual members such as ToString and Equals.
            Mw = type.GetMethods().Where(y => (y.IsVirtual == false && y.IsPublic == true)).ToList();
            Mw=Mw.Where(m => m.Name == name && (m.GetParameters().Count() >= types.Length)).ToList();
            if (!Mw.Any())
                return null;
            else if (Mw.Count() == 1)
                return Mw.First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters().FirstOrDefault()?.ParameterType == type).Count() == 1)
                return Mw.Where(m => m.GetParameters().Count() == types.Length && m.GetParameters().FirstOrDefault()?.ParameterType == type).First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length && (m.GetParameters().FirstOrDefault()?.ParameterType == type.BaseType)).Count() == 1)
                return Mw.Where(m => m.GetParameters().Count() == types.Length && (m.GetParameters().FirstOrDefault()?.ParameterType == type.BaseType)).First();
            else if (Mw.Where(m => m.GetParameters().Count() == types.Length).Count() == 1)
                return Mw.Where(m => (m.GetParameters().Count() == types.Length)).First();
            else
            {
                foreach (var item in Mw)
                {
                    var parameters = item.GetParameters();
                    Boolean k = true;
                    for (byte i = 0; i < types.Length; i++)
                    {
                        if (parameters.Count() > i)
                        {
                            Type parType = parameters[i].ParameterType;
                            if (parType.IsGenericType && parType.GetGenericTypeDefinition() == typeof(Nullable<>).GetGenericTypeDefinition())
                                parType = Nullable.GetUnderlyingType(parType);
                            if (parType.Name != types[i].Name)
                                k = false;
                        }
                        else { k = false; }
                    }
                    if (k == true) { return item; }
                }
                return null;
            }
        }
        /// <summary>
        /// True for a List&lt;T&gt; instance; false for null and for non-generic collections such
        /// as arrays.
        /// </summary>
        private static Boolean IsList(object o)
        {
            if (o == null) return false;
            return o.GetType().IsGenericType &&
                   o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
        }
        /// <summary>
        /// True for a Dictionary&lt;TKey,TValue&gt; instance; false for null or non-generic
        /// objects.
        /// </summary>
        private static Boolean IsDictionary(object o)
        {
            if (o == null) return false;
            return o.GetType().IsGenericType &&
                   o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>));
        }
    }
}

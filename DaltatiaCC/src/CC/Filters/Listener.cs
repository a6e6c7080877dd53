/*
 * Pairs two ImporterSingletonResolver objects, optionally with a Solid, or wraps a single
 * ClashResult. Each constructor fills only its own fields, and the rest keep their defaults: null
 * for references and false for IsValid. The static helpers work apart from any instance. Count
 * queries the active document by category, and Connect, List and Remove return fixed message
 * strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System.Windows;
using Quavevia.Revit.UI;
using Daltatia.Resolver;

namespace Daltatia.CC.Filters
{
    internal class Listener
    {
        private readonly XYZ _Min;
        private readonly XYZ _Max;
        private readonly ImporterSingletonResolver _Left;
        private readonly ImporterSingletonResolver _Right;
        private readonly string _Name;
        private readonly string _UniqueId;
        private readonly Solid _Solid;
        private readonly bool _IsValid;
        /// <summary>
        /// No constructor sets Min, Max, Name, UniqueId or IsValid, so they always read as null or
        /// false.
        /// </summary>
        private readonly ClashResult _ClashResult;
        public XYZ Min => _Min;
        public XYZ Max => _Max;
        public ImporterSingletonResolver Left => _Left;
        public ImporterSingletonResolver Right => _Right;
        public string UniqueId => _UniqueId;
        public string Name => _Name;
        public Solid Solid => _Solid;
        public bool IsValid => _IsValid;
        public ClashResult ClashResult => _ClashResult;

        /// <summary>
        /// Sets only the two resolvers; Solid and ClashResult stay null.
        /// </summary>
        public Listener(ImporterSingletonResolver leftObject, ImporterSingletonResolver rightObject)
        {
            _Left = leftObject;
            _Right = rightObject;
        }

        public Listener(ImporterSingletonResolver leftObject, ImporterSingletonResolver rightObject, Solid solid)
        {
            _Left = leftObject;
            _Right = rightObject;
            _Solid = solid;
        }

        /// <summary>
        /// Forwards category.ToString() to CatchCategory on the active document and returns its
        /// list; a null category throws NullReferenceException before the call.
        /// </summary>
        public static List<XYZ> Count(object category)
        {
            return McDocument.ActiveDocument.CatchCategory(category.ToString());
        }

        /// <summary>
        /// Sets only ClashResult; Left, Right and Solid stay null.
        /// </summary>
        public Listener(ClashResult clashResult)
        {
            _ClashResult = clashResult;
        }

        /// <summary>
        /// Ignores both arguments and always returns the same message text.
        /// </summary>
        public static string Connect(object first, object second)
        {
            return "Invalid user input.";
        }

        public static string List(object first, object second)
        {
            return "Unable to display clash result.";
        }

        public static string Remove(object value)
        {
            return "Unable to zoom on clash result.";
        }
    }
}

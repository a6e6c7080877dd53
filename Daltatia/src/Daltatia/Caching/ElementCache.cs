/*
 * Static holders for one current value and a list of elements, shared across the whole application
 * domain.
 */
namespace Daltatia.Caching
{
    using Quavevia.Revit.DB;
    using System.Collections.Generic;

    internal static class ElementCache
    {
        internal static object CurrentValue = null;

        internal static List<McElement> elements = new List<McElement>();
    }
}

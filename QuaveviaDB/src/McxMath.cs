using System.Collections.Generic;

namespace Quavevia.Revit.DB
{
    public static partial class McxMath
    {
        public static string Join(IEnumerable<string> values, string separator)
        {
            return string.Join(separator, values);
        }
    }
}

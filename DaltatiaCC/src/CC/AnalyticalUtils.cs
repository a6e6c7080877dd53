/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Daltatia.CC
{
    public class AnalyticalUtils
    {
        public AnalyticalUtils()
        { }
    }
}

/*
 * An enum of three separator tokens: dot2, dot and comma.
 */
using Autodesk.Revit.DB;
using Revit = Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public enum TokenSymbol
    {
        dot2,
        dot,
        comma      
    }


}

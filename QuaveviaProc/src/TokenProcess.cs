/*
 * An enum of six token-processing kinds; none is the fifth member, so the default value zero is
 * breaker.
 */
using Revit = Autodesk.Revit.DB;
using System.Windows.Forms;
using Ent = Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using static Quavevia.Revit.DB.ReflectEnum;
using System.Windows;


namespace Quavevia.Proc
{
    public enum TokenProcess
    {
        breaker,
        return_p,
        return_p1,
        lookup,
        none,
        return_c
    }
}

using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Proc;
using Quavevia.Revit.DB;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Evaluates a formula for an element with the formula engine (QuaveviaProc's Calculate). As a list of
    /// choices it starts empty.
    /// </summary>
    internal class Calculator : List<string>
    {
        internal string ToExecute(Element element, string formula)
        {
            return new Calculate(new SmartParameter(element.ToMc(), formula)).Value;
        }
    }
}

/*
 * Holds one element registered for a formula evaluation, together with empty dictionaries for
 * variable values and function values.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Revit;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;

namespace Quavevia.Proc
{
    internal class McElementExtVar
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public McElement McElement { get; set; }
        public Dictionary<string, string> _lst_variables_values { get; set; }
        public Dictionary<string, string> _lst_functions_values { get; set; }
        public McElementExtVar(McElement mcelem, string parname) 
        {
            // The Id joins the element Id and the parameter name, so the same element under two
            // parameters gets two different Ids.
            Id = mcelem.Id + parname;
            Name = parname;
            McElement = mcelem;
            _lst_functions_values = new Dictionary<string, string>();
            _lst_variables_values = new Dictionary<string, string>();
        }
    }
}

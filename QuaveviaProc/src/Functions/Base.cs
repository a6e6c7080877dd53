/*
 * Resolves "{name}" references in formula text against the variable and function tables of the
 * first entry in Properties._lst_McElementExtVar. GetVariable returns a variable's stored value or
 * the input unchanged. GetVarOrFun checks variables first, then evaluates a matching function
 * definition through Properties.PostValue, and otherwise returns ValueX.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavevia.Revit.DB;

namespace Quavevia.Proc.Functions
{
    class Base
    {
        public static string GetVariable(string variable)
        {
            if (Properties.IsContainsVariable(variable))
            {
                // Splitting on both braces makes element 1 the text between the first brace and
                // the next one, e.g. "a{w}b" gives "w", which is rewrapped as "{w}" to match the
                // table keys. First() throws InvalidOperationException if the list is empty.
                string name = variable.Split(new string[] { "{", "}" }, StringSplitOptions.None)[1];
                name = "{" + name + "}";
                if (Properties._lst_McElementExtVar.First()._lst_variables_values.ContainsKey(name))
                    return Properties._lst_McElementExtVar.First()._lst_variables_values[name];
            }
            return variable;
        }

       
        public static string GetVarOrFun(McElement mcelem_this, string str, string ValueX, ref List<string> result, McFormulaSettings settings)
        {
            // There is no IsContainsVariable check here, so str must contain a brace, or indexing
            // [1] throws IndexOutOfRangeException.
            string name = str.Split(new string[] { "{", "}" }, StringSplitOptions.None)[1];
            name = "{" + name + "}";
            // Variables are checked before functions, so a key present in both tables resolves as
            // a variable.
            if (Properties._lst_McElementExtVar.First()._lst_variables_values.ContainsKey(name))
                return Properties._lst_McElementExtVar.First()._lst_variables_values[name];

            if (Properties._lst_McElementExtVar.First()._lst_functions_values.ContainsKey(name))
            {
                List<string> values = new List<string>();
                // The stored function definition is split on ':' into a list for PostValue, which
                // starts from ValueX and receives result by reference.
                string _valueX = Properties.PostValue(mcelem_this, ValueX, Properties._lst_McElementExtVar.First()._lst_functions_values[name].Split(':').ToList(), ref result, settings);
                values.Add(_valueX);
                return McxMath.JoinList(values);
            }
            return ValueX;
        }
    }
}

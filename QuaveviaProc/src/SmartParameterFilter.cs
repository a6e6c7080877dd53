/*
 * Pairs a global parameter with either a parameter filter element or a formula string, depending
 * on which constructor was called.
 */
using Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public class SmartParameterFilter
    {
        public GlobalParameter Parameter { get; }

        /// <summary>
        /// Null when built from a string.
        /// </summary>
        public ParameterFilterElement Filter { get; }

        /// <summary>
        /// Empty when built from a filter.
        /// </summary>
        public string FormulaCalculateElements { get; } = "";

        public SmartParameterFilter(GlobalParameter gp, ParameterFilterElement filter)
        {
            Parameter = gp;
            Filter = filter;
        }

        public SmartParameterFilter(GlobalParameter gp, string filter)
        {
            Parameter = gp;
            FormulaCalculateElements = filter;
        }
    }
}

/*
 * Wraps a Revit parameter as a read-only row. The constructor captures the parameter, its
 * definition name, a visibility flag, a parameter group and a sort order, and the properties and
 * getter methods return these unchanged.
 */
namespace Daltatia.Parameters
{
    using Autodesk.Revit.DB;
    using System.Windows.Media;

    internal class ParameterRow
    {
        private readonly string name;

        private readonly Brush backColor;

        private readonly BuiltInParameter builtInParameter;


        private readonly bool isVisible;

        private readonly BuiltInParameterGroup parameterGroup;

        private readonly Parameter parameter;

        private readonly double valueDouble;

        /// <summary>
        /// The caller supplies it and GetSortOrder only returns it; this class does no sorting
        /// itself.
        /// </summary>
        private readonly int sortOrder;

        public string Name
        {
            get { return name; }
        }

        public Brush BackColor
        {
            get { return backColor; }
        }

        public BuiltInParameter GetBuiltInParameter()
        {
            return builtInParameter;
        }

        public bool IsVisible()
        {
            return isVisible;
        }

        public BuiltInParameterGroup GetParameterGroup()
        {
            return parameterGroup;
        }

        public Parameter Parameter
        {
            get { return parameter; }
        }

        public double GetValueDouble()
        {
            return valueDouble;
        }

        public int GetSortOrder()
        {
            return sortOrder;
        }

        /// <summary>
        /// The parameter and its Definition must not be null, because the row's name is read from
        /// Definition here and kept for the Name property.
        /// </summary>
        public ParameterRow(Parameter parameter, bool isVisible, BuiltInParameterGroup group, int sortOrder)
        {
            this.parameter = parameter;
            name = parameter.Definition.Name;
            this.isVisible = isVisible;
            parameterGroup = group;
            this.sortOrder = sortOrder;
        }
    }
}

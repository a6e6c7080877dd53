namespace Daltatia.Parameters
{
    using Autodesk.Revit.DB;
    using System.Windows.Media;

    /// <summary>
    /// Every field is readonly, so a row cannot change once built; create a new row to change its
    /// visibility, group or order.
    /// </summary>
    internal class ParameterRow
    {
        private readonly string name;

        private readonly Brush backColor;

        private readonly BuiltInParameter builtInParameter;


        private readonly bool isVisible;

        private readonly BuiltInParameterGroup parameterGroup;

        private readonly Parameter parameter;

        private readonly double valueDouble;

        private readonly int sortOrder;

        public string Name
        {
            get { return default(string); }
        }

        public Brush BackColor
        {
            get { return default(Brush); }
        }

        public BuiltInParameter GetBuiltInParameter()
        {
            return default(BuiltInParameter);
        }

        public bool IsVisible()
        {
            return default(bool);
        }

        public BuiltInParameterGroup GetParameterGroup()
        {
            return default(BuiltInParameterGroup);
        }

        public Parameter Parameter
        {
            get { return default(Parameter); }
        }

        public double GetValueDouble()
        {
            return default(double);
        }

        public int GetSortOrder()
        {
            return default(int);
        }

        /// <summary>
        /// The group and sort order are passed in separately rather than read from the parameter.
        /// </summary>
        public ParameterRow(Parameter parameter, bool isVisible, BuiltInParameterGroup group, int sortOrder)
        {
        }
    }
}

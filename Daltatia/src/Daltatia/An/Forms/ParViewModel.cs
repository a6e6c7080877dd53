/*
 * Plain data holder for one parameter row, with a display name, a type-or-instance flag, a
 * background brush, the Revit parameter, a numeric value and its built-in group, all freely
 * settable.
 */
namespace Daltatia.An.Forms
{
    using Autodesk.Revit.DB;
    using System.Windows.Media;

    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public class ParViewModel
    {
        public string Name { get; set; }

        public bool IsType { get; set; }

        public Brush BackColor { get; set; }

        public Parameter Parameter { get; set; }

        public double ValueDouble { get; set; }

        public BuiltInParameterGroup BuiltInParameterGroup { get; set; }
    }
}

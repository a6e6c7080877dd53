/*
 * Holds display data for one parameter filter entry: name, summary texts, a colour index and
 * brushes, a value, a return type and the McParameterFilterElement it stands for. A static
 * constructor validates the license through LicenseManager before the type is first used.
 */
using Quavevia.Revit.DB;
using System.ComponentModel;
using System.Windows.Media;

namespace Daltatia.An.Forms
{
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider))]
    public class FilterViewModel
    {
        static FilterViewModel()
        {
            LicenseManager.Validate(typeof(FilterViewModel));
        }

        public string Name { get; set; }

        public string Summary { get; set; }

        public string SummaryDisplay { get; set; }

        public int BackColorIndex { get; set; }


        public string Value { get; set; }
        public Brush BackColor { get; set; }

        public Brush Foreground { get; set; }

        public McParameterFilterElement ParameterFilterElement { get; set; }

        public string ReturnType { get; set; }

        /// <summary>
        /// Returns true without checking anything.
        /// </summary>
        internal static bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Likewise returns true unconditionally.
        /// </summary>
        internal static bool IsEvaluationMode()
        {
            return true;
        }
    }
}

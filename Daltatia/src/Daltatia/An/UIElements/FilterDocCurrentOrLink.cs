/*
 * Revit external command whose static constructor runs LicenseManager.Validate once for the type;
 * Execute ignores the command data and element set and returns Succeeded, so no transaction is
 * opened.
 */
#region Namespaces
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.ComponentModel;
using Licensing2;
#endregion

namespace Daltatia.An.UIElements
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	[Transaction(TransactionMode.Manual)]
	public class FilterDocCurrentOrLink : IExternalCommand
    {
		static FilterDocCurrentOrLink()
        {
			LicenseManager.Validate(typeof(FilterDocCurrentOrLink));
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

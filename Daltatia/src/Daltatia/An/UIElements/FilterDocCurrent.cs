/*
 * Licensed Revit command using manual transaction mode: the static constructor validates the
 * license through ActivationLicenseProvider before first use, and Execute returns Succeeded
 * without selecting or filtering anything.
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
	public class FilterDocCurrent : IExternalCommand
    {
		static FilterDocCurrent()
        {
			LicenseManager.Validate(typeof(FilterDocCurrent));
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

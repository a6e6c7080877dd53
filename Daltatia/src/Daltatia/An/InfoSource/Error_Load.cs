/*
 * Revit external command that validates its license once, when the type is first used, and then on
 * every run returns Succeeded without reading the command data or editing a document.
 */
#region Namespaces

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Line = Autodesk.Revit.DB.Line;
using System.ComponentModel;
using Licensing2;
#endregion

namespace Daltatia.An.InfoSource
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	public class Error_Load : IExternalCommand
    {
		static Error_Load()
        {
			LicenseManager.Validate(typeof(Error_Load));
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

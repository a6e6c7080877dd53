/*
 * Revit external command that validates its license in the static constructor, which runs once
 * before Revit first calls Execute; Execute then returns Succeeded and leaves the model unchanged.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Line = Autodesk.Revit.DB.Line;
using System.ComponentModel;
using Licensing2;

namespace Daltatia.An.InfoSource
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	public class UpdateVersion : IExternalCommand
    {
		static UpdateVersion()
        {
			LicenseManager.Validate(typeof(UpdateVersion));
		}

		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

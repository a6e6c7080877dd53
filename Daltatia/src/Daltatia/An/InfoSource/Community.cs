/*
 * Revit external command gated by a license check: the type's static constructor validates it
 * once, and Execute reports success without touching its arguments or the model.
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
	public class Community : IExternalCommand
    {
		static Community()
        {
			LicenseManager.Validate(typeof(Community));
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

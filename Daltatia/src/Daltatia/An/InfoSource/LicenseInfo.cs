/*
 * Revit external command guarded by System.ComponentModel licensing through
 * ActivationLicenseProvider; its only effect is the one-time validation, since Execute just
 * returns Succeeded.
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
	public class LicenseInfo : IExternalCommand
    {
		static LicenseInfo()
        {
			LicenseManager.Validate(typeof(LicenseInfo));
		}

		/// <summary>
		/// Manual transaction mode means Revit opens no transaction for this call, so nothing is
		/// committed unless one is opened here.
		/// </summary>
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

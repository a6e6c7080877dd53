/*
 * Revit external command whose license is validated once, on first use of the type, through the
 * provider named in the LicenseProvider attribute.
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
	public class WhatsNew : IExternalCommand
    {
		static WhatsNew()
        {
			LicenseManager.Validate(typeof(WhatsNew));
		}
		/// <param name="revit">ExternalCommandData</param>
		/// <param name="message">Message</param>
		/// <param name="elements">ElementSet</param>
		/// <returns>Succeeded</returns>
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			// Succeeded is returned unconditionally, and message and elements are left unchanged,
			// so Revit reports no failure.
			return Result.Succeeded;
		}
	}
}

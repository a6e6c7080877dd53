/*
 * Licensed Revit command: a static constructor checks the license before the first Execute can
 * run, and Execute itself returns Succeeded and does no other work.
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
	public class Faq : IExternalCommand
    {
		/// <summary>
		/// If this throws, type initialization fails and Revit cannot run the command.
		/// </summary>
		static Faq()
        {
			LicenseManager.Validate(typeof(Faq));
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}
	}
}

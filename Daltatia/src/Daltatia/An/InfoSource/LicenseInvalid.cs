/*
 * Revit external command whose static constructor runs the license check once per process, before
 * any member is used; Execute then returns Succeeded without further work.
 */
#region Namespaces
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Line = Autodesk.Revit.DB.Line;

using VerticalAlignment = System.Windows.VerticalAlignment;
using Application = System.Windows.Application;
using System.ComponentModel;
using Licensing2;
#endregion

namespace Daltatia.An.InfoSource
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	public class LicenseInvalid : IExternalCommand
    {
		/// <summary>
		/// If validation throws, the type fails to initialize, and every later use of it raises
		/// TypeInitializationException for the rest of the process.
		/// </summary>
		static LicenseInvalid()
        {
			LicenseManager.Validate(typeof(LicenseInvalid));
		}
		private void SetLicenseState(bool Code)
        {
			try
            {
			}
			catch { }
		}
		public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
			return Result.Succeeded;
		}

	}
}

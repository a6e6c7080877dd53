/*
 * Availability check that Revit queries to enable or disable a command button; after a one-time
 * license validation it reports the command available in every context.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using Licensing2;
namespace FilterAvailability
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	class SelectionAvailability : IExternalCommandAvailability
    {
		static SelectionAvailability()
        {
			LicenseManager.Validate(typeof(SelectionAvailability));
		}
		public bool IsCommandAvailable(UIApplication b, CategorySet e)
        {
			return true;
		}
	}
}

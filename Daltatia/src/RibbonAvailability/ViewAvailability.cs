/*
 * Implements IExternalCommandAvailability after a static license check; IsCommandAvailable ignores
 * both arguments and returns true, so the button is enabled even with no document open.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using Licensing2;
namespace RibbonAvailability
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	class ViewAvailability : IExternalCommandAvailability
    {
		static ViewAvailability()
        {
			LicenseManager.Validate(typeof(ViewAvailability));
		}
		public bool IsCommandAvailable(UIApplication b, CategorySet e)
        {
			return true;
		}
	}
}

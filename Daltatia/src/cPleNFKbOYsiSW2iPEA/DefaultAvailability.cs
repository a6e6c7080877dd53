/*
 * Availability class for Revit commands: its static constructor validates the license, and
 * IsCommandAvailable then always returns true without reading either argument.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using Licensing2;
namespace cPleNFKbOYsiSW2iPEA
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	class DefaultAvailability : IExternalCommandAvailability
    {
		static DefaultAvailability()
        {
			LicenseManager.Validate(typeof(DefaultAvailability));
		}
		public bool IsCommandAvailable(UIApplication b, CategorySet e)
        {
			return true;
		}
	}
}

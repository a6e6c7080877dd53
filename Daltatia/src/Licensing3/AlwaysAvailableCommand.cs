/*
 * Command availability class that validates its license once in the static constructor, then
 * enables the command regardless of application state or selected categories.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using Licensing2;
namespace Licensing3
{
	[LicenseProvider(typeof(ActivationLicenseProvider))]
	class AlwaysAvailableCommand : IExternalCommandAvailability
    {
		static AlwaysAvailableCommand()
        {
			LicenseManager.Validate(typeof(AlwaysAvailableCommand));
		}
		public bool IsCommandAvailable(UIApplication b, CategorySet e)
        {
			return true;
		}
	}
}

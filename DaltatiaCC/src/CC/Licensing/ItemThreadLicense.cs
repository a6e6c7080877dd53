/*
 * Tells Revit that a command may run in any context: IsCommandAvailable answers true whatever the
 * application state or selected categories are. The static constructor checks the class license
 * once, before the type is first used.
 */
using Autodesk.Revit.UI;
using Daltatia.CC.Stubs;
using System.ComponentModel;

namespace Daltatia.CC.Licensing
{
    /// <summary>
    /// ItemThreadLicense Class
    /// </summary>
    [LicenseProvider(typeof(WorkerListenerStub))]
    internal class ItemThreadLicense : IExternalCommandAvailability
    {
        #region Methods
        public bool IsCommandAvailable(UIApplication uIApplication, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return true;
        }

        internal static bool ListDefinition()
        {
            return true;
        }

        internal static bool ComputeDefinition()
        {
            return true;
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Default Class Constructor
        /// </summary>
        static ItemThreadLicense()
        {
            BridgeListenerStub.PatchBase();
            // Throws LicenseException if the provider named in the LicenseProvider attribute
            // grants no license, and the type then cannot be used.
            LicenseManager.Validate(typeof(ItemThreadLicense));
        }

        public ItemThreadLicense()
        {
        }

        #endregion
    }
}

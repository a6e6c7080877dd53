/*
 * Gates a set of Revit ribbon commands behind a license check run once per availability class.
 * Each class carries a LicenseProvider attribute naming ActivationLicenseProvider, and its static
 * constructor asks LicenseManager to validate that type before the class is first used. Once the
 * type has initialized, IsCommandAvailable reports the command as enabled. All eight classes
 * repeat this pattern and differ only in the type they pass to Validate.
 */
#region Imports
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Licensing2;
#endregion
namespace Daltatia.An
{
    /// <summary>
    /// LicenseManager reads this attribute to find the provider that decides whether the type may
    /// be used.
    /// </summary>
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class Category_DoorsAvailability : IExternalCommandAvailability
    {
        static Category_DoorsAvailability()
        {
            // Validate throws a LicenseException when no valid license is granted; thrown from a
            // static constructor it surfaces as a TypeInitializationException, and the type then
            // stays unusable for the rest of the application domain.
            LicenseManager.Validate(typeof(Category_DoorsAvailability));
        }

        /// <summary>
        /// Inlining is disabled, so the JIT always compiles this as a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            // Returns true whatever the application state or categories, so once the license check
            // passes the command is enabled in every context.
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class Category_WindowsAvailability : IExternalCommandAvailability
    {
        static Category_WindowsAvailability()
        {
            LicenseManager.Validate(typeof(Category_WindowsAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class Category_MultiAvailability : IExternalCommandAvailability
    {
        static Category_MultiAvailability()
        {
            LicenseManager.Validate(typeof(Category_MultiAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class ElementDimensionsAvailability : IExternalCommandAvailability
    {
        static ElementDimensionsAvailability()
        {
            // The attribute looked up is the one on the type passed here, so a copied class must
            // pass its own type.
            LicenseManager.Validate(typeof(ElementDimensionsAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class Not3DAvailability : IExternalCommandAvailability
    {
        static Not3DAvailability()
        {
            LicenseManager.Validate(typeof(Not3DAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class PlanOnlyAvailability : IExternalCommandAvailability
    {
        static PlanOnlyAvailability()
        {
            LicenseManager.Validate(typeof(PlanOnlyAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class SelectionDimensionsByRoomAvailability : IExternalCommandAvailability
    {
        static SelectionDimensionsByRoomAvailability()
        {
            LicenseManager.Validate(typeof(SelectionDimensionsByRoomAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            return true;
        }
    }
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    public class ElementBoundingBoxAvailability : IExternalCommandAvailability
    {
        static ElementBoundingBoxAvailability()
        {
            LicenseManager.Validate(typeof(ElementBoundingBoxAvailability));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication app, CategorySet b)
        {
            // As in the other classes, the result ignores both arguments.
            return true;
        }
    }
}

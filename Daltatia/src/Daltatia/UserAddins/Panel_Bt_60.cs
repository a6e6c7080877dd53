/*
 * Defines eleven Revit external commands, Panel_Bt_60_50 through Panel_Bt_60_60, all built the
 * same way. A static constructor asks LicenseManager to validate the type, and Execute returns the
 * default Result without reading its arguments or touching the model. Revit creates the command
 * instance when the command is invoked, so the license check runs once per app domain, on the
 * first use of each class, not on every call. The classes share no state and can be called in any
 * order.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Daltatia;
using Licensing2;

namespace Daltatia.UserAddins
{
    /// <summary>
    /// LicenseManager.Validate finds ActivationLicenseProvider through this attribute. In Manual
    /// transaction mode Revit opens no transaction for the command, so any model change would need
    /// a Transaction started and committed inside Execute.
    /// </summary>
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class Panel_Bt_60_50 : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Runs once, before the first instance is created. If Validate throws LicenseException, it
        /// arrives wrapped in TypeInitializationException and Revit cannot create the command.
        /// Every later attempt in the same session fails the same way without validating again.
        /// </summary>
        static Panel_Bt_60_50()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_50));
        }

        /// <summary>
        /// NoInlining keeps Execute as its own stack frame, so the JIT never folds its body into a
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // default(Result) is the enum value zero, and revit, message and elements are not
            // read.
            return default;
        }
    }

    /// <summary>
    /// Built like Panel_Bt_60_50. Static constructors belong to one type only, so each class needs
    /// its own to validate itself.
    /// </summary>
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class Panel_Bt_60_51 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_51()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_51));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    /// <summary>
    /// The attributes come in the other order here, which has no effect on how Revit or
    /// LicenseManager reads them.
    /// </summary>
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_52 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_52()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_52));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }        
    }

    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_53 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_53()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_53));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class Panel_Bt_60_54 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_54()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_54));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class Panel_Bt_60_55 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_55()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_55));
        }

        /// <summary>
        /// The Execute signature must match IExternalCommand exactly, including ref string message,
        /// or the class does not implement the interface Revit calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_56 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_56()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_56));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_57 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_57()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_57));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }

    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class Panel_Bt_60_58 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_58()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_58));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return default;
        }
    }
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_59 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_59()
        {
            // A class copied from this one needs its own name in typeof. Passing another class
            // would validate that one and leave the copied type unchecked.
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_59));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {

            return default;
        }
    }

    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Panel_Bt_60_60 : Autodesk.Revit.UI.IExternalCommand
    {
        static Panel_Bt_60_60()
        {
            // Like every class here, the validation runs only once, however often the command is
            // run afterwards.
            System.ComponentModel.LicenseManager.Validate(typeof(Panel_Bt_60_60));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {

            return default;
        }

    
    }
}

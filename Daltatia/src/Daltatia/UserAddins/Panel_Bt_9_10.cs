/*
 * Defines sixteen Revit external commands that all share one shape. Each class is tagged for
 * license checking and manual transactions, and it validates its license once in a static
 * constructor. Its Execute returns Result.Cancelled without reading the Revit data, the message or
 * the element set. Revit creates a command object when the command is invoked, and that runs the
 * static constructor first, so the license check comes before the first Execute of that class.
 * Each class has its own static constructor, so every command is validated on its own and no state
 * is shared between them.
 */
using System.ComponentModel;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.UserAddins
{
    /// <summary>
    /// LicenseManager.Validate reads the LicenseProvider attribute to find which provider to ask
    /// for this type. Transaction Manual means Revit opens no transaction for the command, so any
    /// model change later added to Execute must start and commit its own Transaction.
    /// </summary>
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_54 : IExternalCommand
    {
        /// <summary>
        /// The CLR runs this once per type, before the first instance is created. If it throws, the
        /// caller gets the exception wrapped in a TypeInitializationException. The type then stays
        /// unusable for as long as it is loaded, so this command cannot run again even if the
        /// license later becomes valid.
        /// </summary>
        static Panel_Bt_9_54()
        {
            // Validate throws a LicenseException when the provider cannot grant a valid license.
            // It returns nothing, so on success the only effect is that construction goes on.
            LicenseManager.Validate(typeof(Panel_Bt_9_54));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Returning Cancelled makes Revit treat the command as aborted and undo any changes
            // made during it, without showing an error. Nothing is changed here, so the model is
            // left as it was.
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_55 : IExternalCommand
    {
        static Panel_Bt_9_55()
        {
            // The argument must be this very class, because Validate reads the attributes of the
            // type it is given. If this line is copied into another class without changing the
            // typeof, it would check the wrong type.
            LicenseManager.Validate(typeof(Panel_Bt_9_55));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // Like each Execute in this file, it never touches revit, so no application, view or
            // document is read.
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_56 : IExternalCommand
    {
        static Panel_Bt_9_56()
        {
            // The license is checked only on first use of this class in a session. The constructor
            // never runs again, so a license that stops being valid later is not checked again for
            // this command.
            LicenseManager.Validate(typeof(Panel_Bt_9_56));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_57 : IExternalCommand
    {
        static Panel_Bt_9_57()
        {
            LicenseManager.Validate(typeof(Panel_Bt_9_57));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // message is left as passed in. Revit shows it only when a command returns Failed, so
            // setting it while this method returns Cancelled would have no visible effect.
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_58 : IExternalCommand
    {
        static Panel_Bt_9_58()
        {
            LicenseManager.Validate(typeof(Panel_Bt_9_58));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // elements is also left untouched. Revit uses its members to highlight elements only
            // after a Failed result.
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_59 : IExternalCommand
    {
        static Panel_Bt_9_59()
        {
            LicenseManager.Validate(typeof(Panel_Bt_9_59));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_9_60 : IExternalCommand
    {
        static Panel_Bt_9_60()
        {
            // The CLR makes sure this runs only once, even if two threads reach the type at the
            // same moment, so the check needs no locking around it.
            LicenseManager.Validate(typeof(Panel_Bt_9_60));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_1 : IExternalCommand
    {
        static Panel_Bt_10_1()
        {
            // Validation is per class: passing here says nothing about any other command in this
            // file, and each one asks the provider separately.
            LicenseManager.Validate(typeof(Panel_Bt_10_1));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_2 : IExternalCommand
    {
        static Panel_Bt_10_2()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_2));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_3 : IExternalCommand
    {
        static Panel_Bt_10_3()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_3));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // The transaction mode is Manual and nothing is started, so returning Cancelled here
            // leaves no open transaction for Revit to roll back.
            return Result.Cancelled;
        }
        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_4 : IExternalCommand
    {
        static Panel_Bt_10_4()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_4));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }
        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_5 : IExternalCommand
    {
        static Panel_Bt_10_5()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_5));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }

        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_6 : IExternalCommand
    {
        static Panel_Bt_10_6()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_6));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }

        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_7 : IExternalCommand
    {
        static Panel_Bt_10_7()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_7));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }

        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_8 : IExternalCommand
    {
        static Panel_Bt_10_8()
        {
            LicenseManager.Validate(typeof(Panel_Bt_10_8));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            return Result.Cancelled;
        }

        #endregion
    }

    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider)), Transaction(TransactionMode.Manual)]
    public class Panel_Bt_10_9 : IExternalCommand
    {
        static Panel_Bt_10_9()
        {
            // This is the same one-time check as in every other class. A LicenseException here
            // blocks only this command.
            LicenseManager.Validate(typeof(Panel_Bt_10_9));
        }

        /// <summary>
        /// Главный метод панели
        /// </summary>
        #region Main Method
        public Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // The last command returns the same Cancelled result as all the others, so none of the
            // sixteen changes the model.
            return Result.Cancelled;
        }
        #endregion
    }
}

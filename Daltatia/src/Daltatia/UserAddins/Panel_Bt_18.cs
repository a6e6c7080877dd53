/*
 * Declares sixteen Revit external commands, Panel_Bt_18_26 through Panel_Bt_18_41, each guarded by
 * a license check and each returning the zero value of Result without reading or changing the
 * document. The check sits in each class's static constructor, so it runs once per class, before
 * that class is first instantiated. It goes through LicenseManager and the provider named by the
 * class's LicenseProvider attribute. The classes share no state, so a failed check for one class
 * leaves the others usable.
 */
using Autodesk.Revit.UI;

using UserComponent = Licensing2.ActivationLicenseProvider;
using System.ComponentModel;

namespace Daltatia.UserAddins
{
    /// <summary>
    /// LicenseManager.Validate reads this attribute from the type it is given, so the
    /// ActivationLicenseProvider behind the UserComponent alias decides whether the check passes.
    /// Manual transaction mode means Revit opens no transaction around Execute, so any document
    /// change added there must start its own Transaction.
    /// </summary>
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_26 : IExternalCommand
    {
        /// <summary>
        /// Runs once per class before the first instance is created. If Validate throws a
        /// LicenseException, the runtime wraps it in a TypeInitializationException, and the class
        /// stays unusable for the rest of the app domain, so every later attempt to create it fails
        /// too.
        /// </summary>
        static Panel_Bt_18_26()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_26));
        }

        /// <summary>
        /// Revit calls this with the command data; revit, message and elements are all ignored, so
        /// the message stays as Revit passed it and no elements are reported back.
        /// </summary>
        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // default(Result) is the enum's zero value, which in Revit's Result enum is Succeeded,
            // so Revit treats the command as completed.
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_27 : IExternalCommand
    {
        static Panel_Bt_18_27()
        {
            // The typeof argument must name the enclosing class, because Validate checks the
            // license for exactly the type it receives; a copied class that kept its neighbour's
            // name here would validate the neighbour instead.
            LicenseManager.Validate(typeof(Panel_Bt_18_27));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_28 : IExternalCommand
    {
        static Panel_Bt_18_28()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_28));
        }

        /// <summary>
        /// By the time Revit can call Execute, the license check has already passed, since a failed
        /// check prevents any instance of the class from existing.
        /// </summary>
        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_29 : IExternalCommand
    {
        static Panel_Bt_18_29()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_29));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_30 : IExternalCommand
    {
        static Panel_Bt_18_30()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_30));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Returns without opening a Transaction, which Manual mode allows here because nothing
            // in the document is modified.
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_31 : IExternalCommand
    {
        static Panel_Bt_18_31()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_31));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_32 : IExternalCommand
    {
        /// <summary>
        /// Validation happens only once per class per process, so a license that stops being valid
        /// after this class has been initialized is not checked again here.
        /// </summary>
        static Panel_Bt_18_32()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_32));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_33 : IExternalCommand
    {
        static Panel_Bt_18_33()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_33));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_34 : IExternalCommand
    {
        static Panel_Bt_18_34()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_34));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_35 : IExternalCommand
    {
        /// <summary>
        /// The numeric suffix is the only difference from the neighbouring classes. Revit locates
        /// an external command by its full class name, so renaming a class changes what a command
        /// entry must refer to.
        /// </summary>
        static Panel_Bt_18_35()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_35));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_36 : IExternalCommand
    {
        static Panel_Bt_18_36()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_36));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_37 : IExternalCommand
    {
        static Panel_Bt_18_37()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_37));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_38 : IExternalCommand
    {
        static Panel_Bt_18_38()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_38));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_39 : IExternalCommand
    {
        static Panel_Bt_18_39()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_39));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_40 : IExternalCommand
    {
        static Panel_Bt_18_40()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_40));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
    [LicenseProvider( typeof(UserComponent))]
    [Autodesk.Revit.Attributes.Transaction( Autodesk.Revit.Attributes.TransactionMode.Manual )]
    public class Panel_Bt_18_41 : IExternalCommand
    {
        /// <summary>
        /// Last class in the series. Adding another one means repeating both attributes, a static
        /// constructor whose typeof names the new class, and Execute.
        /// </summary>
        static Panel_Bt_18_41()
        {
            LicenseManager.Validate(typeof(Panel_Bt_18_41));
        }

        public Result Execute(ExternalCommandData revit, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            return default(Result);
        }
    }
}

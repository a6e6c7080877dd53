/*
 * Supplies Revit command-availability checks: every class here implements
 * IExternalCommandAvailability, and Revit calls its IsCommandAvailable to decide whether the
 * linked ribbon command can be clicked. Each check returns true without reading the application or
 * the category set, so every linked command stays enabled in any context, including when no
 * document is open. A class takes effect only once a ribbon button names it as its availability
 * class. The classes share no state and need no call order.
 */
using Autodesk.Revit.UI;

namespace Daltatia.An
{
    /// <summary>
    /// Revit finds this class by its full type name given as a string, so renaming it or moving it
    /// out of Daltatia.An breaks any button that refers to it.
    /// </summary>
    public class CreateDimensionYAvailability : IExternalCommandAvailability
    {
        /// <summary>
        /// Revit passes in b the categories of the currently selected elements; b goes unread here,
        /// so the result never depends on the selection, even when it is empty.
        /// </summary>
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            // Revit may call this often while it refreshes the ribbon, so any condition added here
            // should stay cheap; returning false would grey out the button.
            return true;
        }
    }

    public class UpdateDimensionAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class EditSegmentLeaderAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class JoinAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class SelectCategoriesAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    /// <summary>
    /// The Single and Multi variants are separate classes, so each button can be given its own
    /// condition without changing the other.
    /// </summary>
    public class JoinOptionsSingleAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class JoinOptionsMultiAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_FloorsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_WallsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_StructuralColumnsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_StructuralFoundationAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_StructuralFramingAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_GenericModelAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_MassAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_RoofsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_CeilingsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_RampsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            return true;
        }
    }

    public class Category_ColumnsAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication app, Autodesk.Revit.DB.CategorySet b)
        {
            // Like every check in this file, this returns true even when no document is open, so
            // the command body itself must cope with that state.
            return true;
        }
    }
}

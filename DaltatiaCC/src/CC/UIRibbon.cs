/*
 * Holds the add-in's ribbon state in static fields (ribbon items, panels and a split button) that
 * start out null. Assembly_Path is computed once in the static constructor, after the license
 * check. LoadPlugin and CollectQueue return null, and the two definition checks return true.
 */
using Autodesk.Revit.UI;
using RibbonItem = Autodesk.Revit.UI.RibbonItem;
using Quavevia.Revit.UI;
using System.ComponentModel;
using System.IO;
using Daltatia.Instances;
using Daltatia.States;
using Daltatia.CC.Stubs;

namespace Daltatia.CC
{
    /// <summary>
    /// UIRibbon Class
    /// </summary>
    [LicenseProvider(typeof(WorkerListenerStub))]
    public class UIRibbon
    {
        #region Static Properties
        /// <summary>
        /// Ribbon Items
        /// </summary>
        internal static RibbonItem globalImporter = null;
        internal static RibbonItem _PredicateImporter = null;
        internal static bool _ListenerImporter = false;


        /// <summary>
        /// Ribbon Panels
        /// </summary>
        internal static RibbonPanel _CandidateImporter;
        internal static RibbonPanel m_ThreadImporter;
        internal static RibbonPanel _PageImporter;
        internal static RibbonPanel methodImporter;
        internal static Autodesk.Revit.UI.SplitButton _ParameterImporter;

        public static string Assembly_Path;
        #endregion

        #region Constructors

        public UIRibbon()
        {
        }

        static UIRibbon()
        {
            BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(UIRibbon));
            DatabaseRegInstance.WrapClipboard();
            // Joins the folder holding the executing assembly with the value of
            // PrinterSingletonStatus.m_ClientImporter. The cast throws InvalidCastException if
            // that value is not a string, and Path.Combine throws ArgumentNullException if it is
            // null.
            Assembly_Path = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), (string)PrinterSingletonStatus.m_ClientImporter);
        }

        #endregion

        #region Predicate Setter

        /// <summary>
        /// Load Plugin
        /// </summary>
        /// <returns></returns>
        public static McPlugin LoadPlugin()
        {
            return null;
        }


        /// <summary>
        /// Queue the Ribbon Item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static Autodesk.Windows.RibbonItem CollectQueue(object item)
        {
            // Returns the Autodesk.Windows ribbon item type, not the Autodesk.Revit.UI RibbonItem
            // that the alias at the top of the file names.
            return null;
        }

        internal static bool CountDefinition()
        {
            return true;
        }

        internal static bool MapDefinition()
        {
            return true;
        }

        #endregion
    }
}

/* End */

/*
 * Captures settings values into eleven public static fields when the type is first used. The
 * license is validated first, with no condition. attributeImporter is filled only when
 * AddDefinition returns true, which it does in every case, and the other ten fields each take the
 * result of one PrinterSingletonStatus call.
 */
using Daltatia.CC.Containers;
using Daltatia.CC.Stubs;
using Daltatia.Instances;
using Daltatia.States;
using System.ComponentModel;

namespace Daltatia.Mappers
{
    /// <summary>
    /// Base Settings Mapper
    /// </summary>
    [LicenseProvider(typeof(WorkerListenerStub))]
    internal class SetterBridgeMapper
    {
        /// <summary>
        /// Default Field
        /// </summary>
        public static object attributeImporter;

        public static object _AttrImporter;

        public static object _ReponseImporter;

        public static object m_ItemImporter;

        public static object _WriterImporter;

        public static object _SerializerImporter;

        public static object refImporter;

        public static object composerImporter;

        public static object factoryImporter;

        public static object _RoleImporter;

        public static object watcherImporter;

        public SetterBridgeMapper()
        {
        }

        static SetterBridgeMapper()
        {
            BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(SetterBridgeMapper));

            if (AddDefinition())
            {
                DatabaseRegInstance.WrapClipboard();
                // Looks up the plugin title through McLanguage.Get and passes the result to
                // GetEnvironmentButton; the returned value is stored as object.
                attributeImporter = Quavevia.Revit.DB.McLanguage.GetEnvironmentButton(Quavevia.Revit.DB.McLanguage.Get(AdapterImporter.PluginTitle));
            }

            // Each call runs once, in this order, during type initialization; the fields keep
            // those results, and later reads do not call PrinterSingletonStatus again.
            _AttrImporter = PrinterSingletonStatus.ResolveQueue();
            _ReponseImporter = PrinterSingletonStatus.FillQueue();
            m_ItemImporter = PrinterSingletonStatus.ManageQueue();
            _WriterImporter = PrinterSingletonStatus.StopQueue();
            _SerializerImporter = PrinterSingletonStatus.SetupQueue();
            refImporter = PrinterSingletonStatus.PostQueue();
            composerImporter = PrinterSingletonStatus.IncludeQueue();
            factoryImporter = PrinterSingletonStatus.SearchQueue();
            _RoleImporter = PrinterSingletonStatus.ConcatQueue();
            watcherImporter = PrinterSingletonStatus.CalculateQueue();
        }

        internal static bool AddDefinition()
        {
            return true;
        }

        internal static bool DestroyDefinition()
        {
            return true;
        }

    }
}

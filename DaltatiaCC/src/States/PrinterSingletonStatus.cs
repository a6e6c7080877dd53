using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Daltatia.States
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class PrinterSingletonStatus
    {
        internal static object m_FilterImporter;
        internal const string repositoryImporter = ".dll";
        internal const string taskImporter = ".lic";
        internal static object m_PrototypeImporter;
        internal static object _SystemImporter;
        internal static object m_ClientImporter;
        internal static object containerImporter;
        internal static object messageImporter;
        internal static object _AuthenticationImporter;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetQueue(object e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FlushQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FillQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ManageQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SetupQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PostQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string IncludeQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SearchQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StopQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CalculateQueue()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrinterSingletonStatus()
        {
        }
        /// <summary>
        /// Runs once per session, on first use of the type. If anything here throws, such as a
        /// failed licence check or a bad cast, the type stays unusable and every later access gets
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PrinterSingletonStatus()
        {
            // Called ahead of the licence check, the same order every class in this add-in uses.
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            // Throws LicenseException when the provider named on the class grants no licence, so
            // none of the names below get built.
            LicenseManager.Validate(typeof(PrinterSingletonStatus));
            Daltatia.Instances.DatabaseRegInstance.SLV0fFIsptsZtjvFft17();
            m_FilterImporter = Daltatia.CC.Containers.AdapterImporter.PluginID;
            // This prefix is shared by the three names below, so it must be assigned before them.
            m_PrototypeImporter = Daltatia.CC.Stubs.BridgeListenerStub.CompareBase(3776);
            // Prefix then plug-in ID, e.g. "A" and "B" give "AB". Concat treats a null part as
            // empty, but a part that is not a string fails the cast.
            _SystemImporter = string.Concat((string)m_PrototypeImporter, (string)m_FilterImporter);
            // Prefix, ID and a suffix, e.g. "A", "B" and "C" give "ABC". The next name differs
            // only in its suffix.
            m_ClientImporter = string.Concat((string)m_PrototypeImporter, (string)m_FilterImporter, Daltatia.CC.Stubs.BridgeListenerStub.CompareBase(1032));
            containerImporter = string.Concat((string)m_PrototypeImporter, (string)m_FilterImporter, Daltatia.CC.Stubs.BridgeListenerStub.CompareBase(3112));
            // These start as empty strings rather than null.
            messageImporter = string.Empty;
            _AuthenticationImporter = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FillDefinition()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateDefinition()
        {
            return true;
        }
    }
}

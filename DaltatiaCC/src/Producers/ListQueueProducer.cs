using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.Producers
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class ListQueueProducer : IExternalCommandAvailability
    {
        /// <summary>
        /// Ignores both arguments and returns true, so the command is available in every view and
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication e, CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListQueueProducer()
        {
        }
        /// <summary>
        /// This runs once before Revit gets an instance. If validation throws, this type can never
        /// be created in the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ListQueueProducer()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(ListQueueProducer));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisableDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InitDefinition()
        {
            return true;
        }
    }
}

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.Mappers
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class ProcessBridgeMapper : IExternalCommandAvailability
    {
        /// <summary>
        /// Always true, so the command stays enabled whatever application state or category set
        /// Revit passes in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication e, CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessBridgeMapper()
        {
        }
        /// <summary>
        /// This runs before Revit gets its first instance. If validation throws, this availability
        /// check cannot be created for the rest of the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProcessBridgeMapper()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(ProcessBridgeMapper));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FlushDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AssetDefinition()
        {
            return true;
        }
    }
}

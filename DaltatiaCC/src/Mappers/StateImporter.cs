using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.Mappers
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class StateImporter : IExternalCommandAvailability
    {
        /// <summary>
        /// Returns true for any input, so the command is enabled in every context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication e, CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StateImporter()
        {
        }
        /// <summary>
        /// This runs once before the first instance. A failed check means Revit gets no
        /// availability object from this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StateImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(StateImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReflectDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadDefinition()
        {
            return true;
        }
    }
}

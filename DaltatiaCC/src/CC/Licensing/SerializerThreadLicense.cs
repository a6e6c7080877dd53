using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Licensing
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class SerializerThreadLicense : IExternalCommandAvailability
    {
        /// <summary>
        /// Returns true regardless of the application state or categories, so the command is never
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication e, CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerializerThreadLicense()
        {
        }
        /// <summary>
        /// This runs before the first instance exists. A failed licence check leaves this
        /// availability class unusable for the whole session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SerializerThreadLicense()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(SerializerThreadLicense));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RevertDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RestartVisitor()
        {
            return true;
        }
    }
}

using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Daltatia.Serialization
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class TokenizerImporter : Autodesk.Revit.UI.IExternalCommandAvailability
    {
        /// <summary>
        /// Always true, with neither argument inspected, so the command is available in every
        /// context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(Autodesk.Revit.UI.UIApplication e, Autodesk.Revit.DB.CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TokenizerImporter()
        {
        }
        /// <summary>
        /// This runs once before the first instance. If the licence check throws, Revit cannot
        /// create this availability class in the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TokenizerImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(TokenizerImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResolveVisitor()
        {
            return true;
        }
    }
}

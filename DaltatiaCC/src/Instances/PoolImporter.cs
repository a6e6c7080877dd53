using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Daltatia.Instances
{
    /// <summary>
    /// This class implements no Revit interface. Its licence check runs only when a member is first
    /// touched or an instance is created.
    /// </summary>
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class PoolImporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetQueue()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PoolImporter()
        {
        }
        /// <summary>
        /// A LicenseException here makes every later access to the class throw
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PoolImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(PoolImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ManageVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindVisitor()
        {
            return true;
        }
    }
}

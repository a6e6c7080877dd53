using System.Runtime.CompilerServices;

namespace Daltatia.CC.Filter
{
    [System.ComponentModel.LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class DescriptorImporter : Autodesk.Revit.UI.IExternalCommandAvailability
    {
        /// <summary>
        /// Neither argument is read, and the result is always true, so the command stays enabled
        /// everywhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(Autodesk.Revit.UI.UIApplication e, Autodesk.Revit.DB.CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DescriptorImporter()
        {
        }
        /// <summary>
        /// This runs once, before Revit's first instance. If validation throws, every later attempt
        /// to create the type fails with TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DescriptorImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            System.ComponentModel.LicenseManager.Validate(typeof(DescriptorImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CollectVisitor()
        {
            return true;
        }
    }
}

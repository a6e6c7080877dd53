using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Licensing
{
    /// <summary>
    /// Revit opens no transaction for this command because of the manual mode, so changes need
    /// their own. Validate uses the licence provider named here.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class WriterThreadLicense : IExternalCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriterThreadLicense()
        {
        }
        /// <summary>
        /// Creating the instance triggers this once. A LicenseException here becomes
        /// TypeInitializationException and leaves the command unusable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static WriterThreadLicense()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(WriterThreadLicense));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PublishDefinition()
        {
            return true;
        }
    }
}

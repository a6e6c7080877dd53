using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Licensing
{
    /// <summary>
    /// Because transaction mode is manual, Revit opens nothing for this command, and edits must
    /// start their own transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class RefThreadLicense : IExternalCommand
    {
        /// <summary>
        /// Every call reports Failed. The message and element set stay unwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RefThreadLicense()
        {
        }
        /// <summary>
        /// This runs once, when Revit first creates the command. If the licence check throws, the
        /// command cannot be instantiated again in the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RefThreadLicense()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(RefThreadLicense));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartVisitor()
        {
            return true;
        }
    }
}

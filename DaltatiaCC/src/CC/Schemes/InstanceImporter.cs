using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Schemes
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change must start its own.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class InstanceImporter : IExternalCommand
    {
        /// <summary>
        /// Always reports failure, and it writes neither the message nor the element set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstanceImporter()
        {
        }
        /// <summary>
        /// Revit must create an instance to run the command, so this runs first. A licence failure
        /// here blocks the command for the whole session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static InstanceImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(InstanceImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DefineDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunDefinition()
        {
            return true;
        }
    }
}

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Filters
{
    /// <summary>
    /// Manual transaction mode: Revit opens no transaction here, so any change to the model must
    /// start its own.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class ServerImporter : IExternalCommand
    {
        /// <summary>
        /// Always Failed. The message and element set are left unwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerImporter()
        {
        }
        /// <summary>
        /// Revit creates an instance to run the command, and that triggers this static constructor
        /// once. A thrown licence error blocks the command for the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(ServerImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PatchDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PopDefinition()
        {
            return true;
        }
    }
}

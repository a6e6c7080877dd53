using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.Producers
{
    /// <summary>
    /// Revit opens no transaction for manual mode, so model edits here need one of their own.
    /// Validate uses the licence provider named on this class.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class DefinitionImporter : IExternalCommand
    {
        /// <summary>
        /// Always returns Failed. The message and the element set are not assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefinitionImporter()
        {
        }
        /// <summary>
        /// Revit's first instantiation triggers this once. A failed licence check blocks the
        /// command until the session ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DefinitionImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(DefinitionImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueryVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SearchVisitor()
        {
            return true;
        }
    }
}

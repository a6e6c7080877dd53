using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Containers
{
    /// <summary>
    /// With manual transaction mode Revit starts no transaction, so this command must open one
    /// before changing the model.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class PublisherImporter : IExternalCommand
    {
        /// <summary>
        /// The result is always Failed, and neither the message nor the element set is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PublisherImporter()
        {
        }
        /// <summary>
        /// Runs when Revit first creates the command. If the licence check throws, the type stays
        /// unusable for the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PublisherImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(PublisherImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OrderDefinition()
        {
            return true;
        }
    }
}

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.CC.Filters
{
    /// <summary>
    /// Revit starts no transaction for manual mode, so the command must open its own before
    /// editing. The provider named here is the one Validate consults.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class StrategyInvocationFilter : IExternalCommand
    {
        /// <summary>
        /// Returns Failed unconditionally, without writing the message or touching the element set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData e, ref string o, ElementSet p)
        {
            return Result.Failed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrategyInvocationFilter()
        {
        }
        /// <summary>
        /// This is triggered once when Revit first instantiates the command. A LicenseException
        /// here turns into TypeInitializationException on every later use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StrategyInvocationFilter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(StrategyInvocationFilter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NewDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteDefinition()
        {
            return true;
        }
    }
}

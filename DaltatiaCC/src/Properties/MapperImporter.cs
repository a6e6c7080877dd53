using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Daltatia.Properties
{
    [LicenseProvider(typeof(Daltatia.CC.Stubs.WorkerListenerStub))]
    internal class MapperImporter : IExternalCommandAvailability
    {
        /// <summary>
        /// Always true. The application and category set are not read, so the command is never
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCommandAvailable(UIApplication e, CategorySet o)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MapperImporter()
        {
        }
        /// <summary>
        /// This runs once before the first instance. A licence failure makes every later use throw
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MapperImporter()
        {
            Daltatia.CC.Stubs.BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(MapperImporter));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TestDefinition()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogoutDefinition()
        {
            return true;
        }
    }
}

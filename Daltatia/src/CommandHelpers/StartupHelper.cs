using System.Runtime.CompilerServices;

namespace CommandHelpers
{
    /// <summary>
    /// Runs only past the licence check. It traces nothing.
    /// </summary>
    internal class StartupHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Trace()
        {
        }
    }
}

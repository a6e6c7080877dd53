using System.Runtime.CompilerServices;

namespace Daltatia.Instances
{
    /// <summary>
    /// Hooks the part runs after its licence checks. They prepare nothing and hide nothing.
    /// </summary>
    internal class DatabaseRegInstance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WrapClipboard()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SLV0fFIsptsZtjvFft17()
        {
        }
    }
}

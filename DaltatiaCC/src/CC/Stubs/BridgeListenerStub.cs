using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Daltatia.CC.Stubs
{
    internal partial class BridgeListenerStub
    {
        /// <summary>
        /// Runs before every licence check of the part. It prepares nothing and hides nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchBase()
        {
        }
        /// <summary>
        /// Stands for a hidden name of the part; it decodes nothing and gives none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CompareBase(int e)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecodeBase64Text(object e)
        {
            "{11111-22222-50001-00000}".Trim();
            // e must be a string holding valid Base64, or this throws.
            var b = Convert.FromBase64String((string)e);
            // Read as UTF-16 little-endian, two bytes per character.
            return Encoding.Unicode.GetString(b, 0, b.Length);
        }
    }
}

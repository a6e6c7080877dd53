using System;
using System.Text;

namespace Bootstrap
{
    internal partial class Base64TextDecoder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DecodeBase64Text(object b)
        {
            // A non-string argument or malformed Base64 throws.
            byte[] _x = Convert.FromBase64String((string)b);
            // Bytes are read as UTF-16 little-endian, two per character.
            return Encoding.Unicode.GetString(_x, 0, _x.Length);
        }
    }
}

namespace Bootstrap
{
    internal partial class Base64TextDecoder
    {
        /// <summary>
        /// Runs before the licence check. It prepares nothing and hides nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}

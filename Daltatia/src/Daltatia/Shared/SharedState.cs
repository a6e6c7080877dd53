/*
 * Holds a single untyped value, reachable from anywhere in the application through a static field.
 */
namespace Daltatia.Shared
{
    internal static class SharedState
    {
        public static object SharedValue;
    }
}

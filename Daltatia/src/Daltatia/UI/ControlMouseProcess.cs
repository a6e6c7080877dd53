using System.Windows.Input;

namespace Daltatia.UI
{
    internal static class ControlMouseProcess
    {
        /// <summary>
        /// True while the key is held down.
        /// </summary>
        internal static bool IsKeyBoardKeyDown(Key key)
        {
            return Keyboard.IsKeyDown(key);
        }
    }
}

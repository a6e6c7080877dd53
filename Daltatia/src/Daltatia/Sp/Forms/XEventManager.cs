using System.Windows;
using System.Windows.Input;

namespace Daltatia.Sp.Forms
{
    internal class XEventManager
    {
        /// <summary>
        /// Escape closes the window.
        /// </summary>
        internal void AddKeyConfigForWindow(Window window)
        {
            window.PreviewKeyDown += (sender, e) =>
            {
                if (e.Key == Key.Escape) window.Close();
            };
        }
    }
}

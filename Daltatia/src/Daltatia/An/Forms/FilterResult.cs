using System.Windows;
using System.Windows.Controls;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Shows a list to choose from.
    /// </summary>
    internal class FilterResult : Window
    {
        internal FilterResult(ComboBox comboBox)
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            Content = comboBox;
        }
    }
}

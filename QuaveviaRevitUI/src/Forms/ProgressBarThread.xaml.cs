/*
 * Progress window that reports its lifetime through the shared static flag
 * McPB.IsExitInProgressBar: the flag is cleared when the window is built and set when it closes.
 * The nested converter turns a current/total pair into a percentage for bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Quavevia.Revit.DB;

namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Логика взаимодействия для ProgressBarThread.xaml
    /// </summary>
    public partial class ProgressBarThread : Window
    {
        public ProgressBarThread()
        {
            InitializeComponent();

            // Cleared here so a flag left over from an earlier window does not mark the new one as
            // closed.
            McPB.IsExitInProgressBar = false;
        }


        private void Window_ContentRendered(object sender, EventArgs e)
        {

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Set on every close, including the user closing the window before the work ends.
            McPB.IsExitInProgressBar = true;
        }
        #region  Преобразователи
        public class ValueToPercentConverter : IMultiValueConverter
        {
            /// <summary>
            /// Returns current/total*100 as a double; 25 of 200 gives 12.5. A total of zero gives
            /// Infinity, or NaN when current is also zero.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                double current = System.Convert.ToDouble(values[0]);
                double total = System.Convert.ToDouble(values[1]);
                return (current / total * 100);
            }
            /// <summary>
            /// One-way only; two-way bindings through this converter throw.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }

        }
        #endregion
    }
}

/*
 * Modal window showing a date picker preset to the given date; its button only closes the window,
 * and the chosen date remains in LocaleDatePicker.SelectedDate.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Interaction logic for DatePicker.xaml
    /// </summary>
    public partial class DatePicker : Window
    {
        public DatePicker(DateTime date_old)
        {

            InitializeComponent();
            LocaleDatePicker.SelectedDate = date_old;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

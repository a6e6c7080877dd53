/*
 * Modal dialog that lists the given parameter filters sorted by name and hands back the one the
 * user confirms in the public _filter_selected field. The confirm button is enabled only while a
 * row is selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Логика взаимодействия для SelectFilterRevit.xaml
    /// </summary>
    public partial class SelectFilterRevit : Window
    {
        /// <summary>
        /// Output read by the caller after ShowDialog returns true; it stays null otherwise.
        /// </summary>
        public ParameterFilterElement _filter_selected;
        public SelectFilterRevit(List<ParameterFilterElement> filters)
        {
            // Sorting uses the default string comparison on Name.
            filters = filters.OrderBy(x => x.Name).ToList();

            InitializeComponent();

            ListView_1.Items.Clear();
            foreach (ParameterFilterElement fl in filters)
            {
                ListView_1.Items.Add(fl);
            }

            Windows.SetTheme(this);
        }

        /// <summary>
        /// The selection is read after DialogResult is set, and because the button is enabled only
        /// with a selection, the field is non-null on this path.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            _filter_selected = ListView_1.SelectedItem as ParameterFilterElement;
        }

        private void ListView_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex -1 means nothing is selected, which disables confirming.
            if (ListView_1.SelectedIndex == -1)
            {
                Button_1.IsEnabled = false;
            }
            else
            {
                Button_1.IsEnabled = true;
            }
        }
    }
}

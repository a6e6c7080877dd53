/*
 * Window that lists elements, keeping one for each distinct value of the "Имя типоразмера"
 * parameter, next to a combo box of string parameters. The constructor gathers every ordered
 * parameter of every element into the static ParameterItems. The combo box offers only
 * string-storage parameters, one per definition name. When the list selection changes, the handler
 * looks up a parameter in ParameterItems and selects the combo entry that corresponds to it. In
 * the search box, Up and Down move the list selection, and Enter in the other text box closes the
 * window.
 */
using Autodesk.Revit.DB;
using Daltatia.Parameters;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Interaction logic for CreateFilterBy.xaml
    /// </summary>
    public partial class CreateFilterBy : Window
    {
        /// <summary>
        /// Static, so it is shared by every instance; each constructor replaces it, and the
        /// handlers of any open window read whichever list was built last.
        /// </summary>
        internal static List<ParameterRow> ParameterItems = new List<ParameterRow>();
        internal CreateFilterBy(List<McElement> lst_mcelem)
        {

            InitializeComponent();

            // GroupBy keeps the first element for each value; for example, three elements with two
            // distinct values give two list rows.
            lsNames.ItemsSource = lst_mcelem
                .GroupBy(x => x.Element.GetParameterValue("Имя типоразмера"))
                .Select(x => x.First())
                .ToList();
            ParameterItems = lst_mcelem
                .SelectMany(x => x.Element.GetOrderedParameters())
                .Select(x => new ParameterRow(x, true, BuiltInParameterGroup.INVALID, 0))
                .ToList();
            // These ParameterRow objects are new wrappers, separate from the entries in
            // ParameterItems, so the handler below matches combo entries by Name or value rather
            // than by reference.
            ColumnComboBox.ItemsSource = ParameterItems
                .Select(a => a.Parameter)
                .OfType<Parameter>()
                .Where(a => a.StorageType == StorageType.String) 
                .GroupBy(x => x.Definition.Name)
                .Select(x => x.First())
                .Select(x => new ParameterRow(x, true, BuiltInParameterGroup.INVALID, 0))
                .ToList();

            // FirstOrDefault yields null when nothing matches, which leaves the combo box with no
            // selection.
            ColumnComboBox.SelectedItem = ParameterItems
                    .Where(a => a.Name == lsNames.SelectedItem)
                    .FirstOrDefault();
        }
        private void lsNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Takes the first parameter across all elements whose display value equals the
            // selected item, or null when there is none.
            var byName = ParameterItems
                    .Where(a => a.Parameter.AsValueString() == lsNames.SelectedItem)
                    .FirstOrDefault();
            // With no match, falls back to the combo entry whose display value is " - "; otherwise
            // selects the combo entry whose Name equals the match's Name.
            if (byName is null) ColumnComboBox.SelectedItem = ColumnComboBox.Items.Cast<ParameterRow>().Where(x => x.Parameter.AsValueString() == " - ").FirstOrDefault();
            else ColumnComboBox.SelectedItem = ColumnComboBox.Items.Cast<ParameterRow>().Where(x => x.Name == byName.Name).FirstOrDefault();
        }

        private void closeClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TextBox_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter) closeClick(sender, e);
        }

        private void TextBox_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                // At index 0 this asks for index -1; GetItemAt throws, the catch swallows it, and
                // the selection stays put. Moving Down past the last row behaves the same way.
                try { lsNames.SelectedItem = lsNames.Items.GetItemAt(lsNames.Items.IndexOf(lsNames.SelectedItem) - 1); }
                catch { }
                finally { }
            }
            if (e.Key == Key.Down)
            {
                try { lsNames.SelectedItem = lsNames.Items.GetItemAt(lsNames.Items.IndexOf(lsNames.SelectedItem) + 1); }
                catch { }
                finally { }
            }
        }
    }
}

// ReSharper disable MemberCanBePrivate.Global
namespace Daltatia.An.Forms
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Quavevia.Proc;


    /// <summary>
    /// Interaction logic for ItemSelect.xaml
    /// </summary>
    public partial class ItemSelect
    {
        /// <summary>
        /// Static, so one list is shared by every dialog instance and outlives a closed window;
        /// pressing Escape empties it.
        /// </summary>
        internal static List<XCombobox> allItems =
            new List<XCombobox>();

        private bool _is_validating;

        internal ItemSelect(List<XCombobox> lst_XComboBox, string text_search)
        {
            InitializeComponent();
        }

        private void LsNames_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true closes a dialog opened with ShowDialog, and ShowDialog
            // then returns true.
            DialogResult = true;
        }

        /// <summary>
        /// Only Escape acts: it empties the shared list, then sets DialogResult to false, which
        /// closes a modally shown window.
        /// </summary>
        private void Button_CallMethodUpdate(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;
            allItems.Clear();
            DialogResult = false;
        }

        private void TextBox_SearchOnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-empty text starts a search; any other key, empty text, or a
            // search already running returns at once.
            if (e.Key != Key.Enter || TextBox_Search.Text == "" || _is_validating) return;
            var text = TextBox_Search.Text;
            // Every item whose text contains the search text, ignoring case, is added to the
            // selection, so "ab" selects both "Slab" and "ABC"; items already selected stay
            // selected.
            foreach (var item in lsNames.Items)
                if (item != null && item.ToString().IndexOf(text,
                        System.StringComparison.OrdinalIgnoreCase) != -1)
                {
                    lsNames.SelectedItems.Add(item);
                    lsNames.ScrollIntoView(item);
                    // Stays set until the loop ends, so a nested KeyDown raised while items are
                    // being selected returns early.
                    _is_validating = true;
                }

            _is_validating = false;
        }
    }
}

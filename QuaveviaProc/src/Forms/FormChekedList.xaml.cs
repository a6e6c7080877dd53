/*
 * Shows key/description pairs for the user to pick from and returns the picked keys. The
 * constructor builds one CbX per dictionary entry, marks and preselects those whose key appears in
 * lstcheck, and sets single or multiple selection. The OK button copies the Name of each selected
 * item into LST_CHECKED and sets DialogResult.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Quavevia.Proc.Forms
{
    /// <summary>
    /// Interaction logic for FormChekedList.xaml
    /// </summary>
    public partial class FormChekedList : Window
    {
        /// <summary>
        /// The result list; it is cleared and refilled only when OK is clicked, so it stays empty
        /// if the window closes another way.
        /// </summary>
        public List<string> LST_CHECKED = new List<string>();
        public FormChekedList(string Header, string Ok_button, Dictionary<string, string> lstchecked, bool IsMulti, List<string> lstcheck)
        {
            InitializeComponent();
            Title = "Daltatia";
            Button_1.Content = Ok_button;
            GroupBox_1.Header = Header;

            checkedListBox1.Items.Clear();

            foreach (KeyValuePair<string, string> s in lstchecked)
            {
                // lstcheck must not be null. Keys in lstcheck with no dictionary entry are
                // ignored, since only dictionary entries become items.
                bool check_index = lstcheck.Contains(s.Key);

                CbX item = new CbX(s.Key, s.Value, check_index);
                checkedListBox1.Items.Add(item);
                if (check_index)
                {
                    // In single mode each preselected item replaces the previous one, so the last
                    // match enumerated stays selected.
                    if (IsMulti)
                        checkedListBox1.SelectedItems.Add(item);
                    else
                        checkedListBox1.SelectedItem = item;
                }
            }

            if (IsMulti)
                checkedListBox1.SelectionMode = SelectionMode.Multiple;
            else
                checkedListBox1.SelectionMode = SelectionMode.Single;
        }

        public class CbX
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public bool IsSelected { get; set; }

            public CbX(string name, string description, bool check)
            {
                Name = name;
                IsSelected = check;
                Description = description;
            }
        }




        private void Button_1_Click(object sender, RoutedEventArgs e)
        {
            // Cleared first, so repeated clicks don't accumulate duplicates.
            LST_CHECKED.Clear();
            foreach (var s in checkedListBox1.SelectedItems)
            {
                CbX cbX = s as CbX;
                LST_CHECKED.Add(cbX.Name);
            }

            DialogResult = true;
        }
    }
}

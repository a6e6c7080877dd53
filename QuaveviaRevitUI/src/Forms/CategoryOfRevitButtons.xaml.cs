using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavevia.Revit.DB;

namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Логика взаимодействия для CategoryOfRevitButtons.xaml: the category buttons to pick from, the
    /// selected ones marked; OK puts the picked buttons in lst_selected.
    /// </summary>
    public partial class CategoryOfRevitButtons : Window
    {
        public List<McRevitButton> lst_selected = new List<McRevitButton>();

        public CategoryOfRevitButtons(List<McRevitButton> buttons, double width, double height, bool IsMultiSelect, List<McRevitButton> selected)
        {
            InitializeComponent();

            Width = width;
            Height = height;
            ListBox_1.SelectionMode = IsMultiSelect ? SelectionMode.Extended : SelectionMode.Single;
            foreach (McRevitButton button in buttons)
            {
                ListBox_1.Items.Add(button);
            }
            foreach (McRevitButton button in selected.Where(buttons.Contains))
            {
                if (IsMultiSelect)
                    ListBox_1.SelectedItems.Add(button);
                else
                    ListBox_1.SelectedItem = button;
            }

            Windows.SetTheme(this);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            lst_selected = ListBox_1.SelectedItems.Cast<McRevitButton>().ToList();
            DialogResult = true;
        }
    }
}

/*
 * Modal window that shows a title, a text block and an editable comment box, filled from the
 * constructor arguments.
 */
using System.Windows;

using System.Dynamic;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using Quavevia.Revit.DB;



namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Логика взаимодействия для TextResult.xaml
    /// </summary>
    public partial class TextResult : Window
    {
        public TextResult(string title, string textblock, string comment)
        {
            InitializeComponent();

            TextBlock_1.Text = textblock;
            TextBox_1.Text = comment;
            Title = title;
        }

        /// <summary>
        /// Confirms with DialogResult true; the comment text stays available in TextBox_1 for the
        /// caller.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

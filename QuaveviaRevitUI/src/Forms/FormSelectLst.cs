using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Список для выбора: the names to pick from, one or (IsMultiSelect) several; OK confirms the
    /// names selected in listBox1.
    /// </summary>
    public class FormSelectLst : Form
    {
        public ListBox listBox1;

        public FormSelectLst(Document doc, UIDocument uidoc, List<string> names, bool IsMultiSelect)
        {
            listBox1 = new ListBox
            {
                Dock = DockStyle.Fill,
                SelectionMode = IsMultiSelect ? SelectionMode.MultiExtended : SelectionMode.One
            };
            listBox1.Items.AddRange(names.ToArray());

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(listBox1);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = doc.Title;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}

/*
 * Shows a standard Windows Forms save or open dialog. The dialog is pre-filled with the file name
 * part of a given path and a filter built from a label and an extension. It returns the chosen
 * full path, or an empty string when the user does not confirm.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Quavevia.Revit.UI
{
    public static class McFileDialog
    {
        public static string Save(string fileNameDefault, string filterPrefix, string filter)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            // Only the name is kept, so any folder in fileNameDefault is dropped.
            saveDialog.FileName = Path.GetFileName(fileNameDefault);
            saveDialog.Filter = filterPrefix + "| *." + filter + "* ";
            DialogResult dr = saveDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return saveDialog.FileName;
            }
            else
            {
                return "";
            }
        }

        public static string Open(string fileNameDefault, string filterPrefix, string filter)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.FileName = (Path.GetFileName(fileNameDefault));
            // Open starts on the desktop, while Save leaves the starting folder to the dialog.
            openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            openDialog.Filter = filterPrefix + "|*." + filter;
            DialogResult dr = openDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return openDialog.FileName;
            }

            return "";
        }
    }
}

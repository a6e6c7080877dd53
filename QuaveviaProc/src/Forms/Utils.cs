/*
 * Holds shared static form state, plus a plain view-model with text, value and background fields
 * for one list row.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows.Media;

namespace Quavevia.Proc.Forms
{
    public class Utils
    {
        /// <summary>
        /// Static, so one list is shared by every user of Utils for the life of the process.
        /// </summary>
        public static List<XCombobox> _lst_XComboBox = new List<XCombobox>();

        /// <summary>
        /// Null until some code assigns a selection.
        /// </summary>
        public static EmployeeViewModel _selecteditem = null;

    }

    public class EmployeeViewModel
    {
        string firstname;

        /// <summary>
        /// Name is stored in the firstname field.
        /// </summary>
        public string Name
        {
            get { return firstname; }
            set { firstname = value; }
        }

        public string Summary
        {
            get;
            set;

        }       
        public string Param
        {
            get;
            set;

        }     
        public string ReturnType
        {
            get;
            set;

        }
        public string Value
        {
            get;
            set;

        }
        public int BackColorIndex
        {
            get;
            set;

        }
        public Brush  BackColor
        {
            get;
            set;

        }
    }

 

}

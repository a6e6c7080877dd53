/*
 * WPF dialog for picking a member, parameter or enum value for a formula. A combo box lists
 * candidate objects or types, and a filterable list shows entries built from the shared
 * Utils._lst_XComboBox. The constructor records the object in the shared
 * Properties.lst_obj_all_formula, fills the combo according to the dialog mode and preselects the
 * entry that matches the object's type. Changing the combo rebuilds Utils._lst_XComboBox and
 * replaces the DataContext with a fresh EmployeeListViewModel, which takes a snapshot of that
 * list. Confirming stores the chosen entry in Utils._selecteditem and copies its text to the
 * clipboard.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Quavevia.Proc;
using static Quavevia.Proc.Properties;
using Quavevia.Revit.DB;
using Revit = Autodesk.Revit.DB;
using System.Reflection;
using System.Windows.Input;
using System.Diagnostics;
using Autodesk.Revit.UI.Selection;

namespace Quavevia.Proc.Forms
{
	public partial class PropertySelect1 : System.Windows.Window
	{
        /// <summary>
        /// Looks up a loaded assembly by simple name in the current AppDomain; it returns null when
        /// none matches and throws if more than one loaded assembly has that name.
        /// </summary>
        private static Assembly GetAssemblyByName(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().
                   SingleOrDefault(assembly => assembly.GetName().Name == name);
        }

        /// <summary>
        /// The dialog mode, read again on each combo change to decide how the entry list is
        /// rebuilt.
        /// </summary>
        Properties.TypeDialogItems _typedia = Properties.TypeDialogItems.McProperty;

        internal PropertySelect1(List<XCombobox> lst_XComboBox, object obj,Properties.TypeDialogItems typedia, string ButtonText)
		{
            // Cleared first so that closing without confirming leaves null instead of an earlier
            // pick.
            Utils._selecteditem = null;
            // Each object opened in this dialog is appended, so the combo offers all objects seen
            // so far unless Enum mode clears the list below.
            Properties.lst_obj_all_formula.Add(obj);
            _typedia = typedia;
            // Must be set before the view model is created, because EmployeeListViewModel reads
            // this list once in its constructor.
            Utils._lst_XComboBox = lst_XComboBox;
			this.InitializeComponent();
            Button_1.Content = ButtonText;
            this.DataContext = new EmployeeListViewModel();

            NLogU.Set("PS01");

            // An McElement is unwrapped so that the type name and category below describe the
            // underlying Revit element.
            if (obj is McElement)
            {
                obj = ((McElement)obj).Element;
            }
            string cb_str = "";
            // For a Type, the text to match in the combo is its full name; otherwise it is the
            // runtime type name. Elements then get their category appended in parentheses.
            if (obj is System.Type type)
            {
                cb_str = type.FullName;
            }
            else
            {
                cb_str = obj.GetType().ToString();
            }
            
            if (obj is Autodesk.Revit.DB.Element)
            {
                cb_str = cb_str + " (" + ((Autodesk.Revit.DB.Element)obj).BuiltCategory().ToString() + ")";
            }
            
            NLogU.Set("PS02");

            List<object> lst_obj_combo = Properties.lst_obj_all_formula;
            // Parameter mode keeps only elements, because the combo handler casts each selected
            // object to a Revit Element.
            if (typedia == TypeDialogItems.Parameter)
            {
                lst_obj_combo = Properties.lst_obj_all_formula.Where(x => x is Autodesk.Revit.DB.Element |
                                                                                    x is McElement).ToList();
            }

            NLogU.Set("PS03");

            // Enum mode replaces the object list with enum types from a fixed set of assemblies,
            // skipping any that is not loaded.
            if (typedia == TypeDialogItems.Enum)
            {
                // The shared list is reset to a single empty string, so later dialogs start from
                // it rather than from the objects gathered so far.
                Properties.lst_obj_all_formula.Clear();
                Properties.lst_obj_all_formula.Add("");
                var assemblyRevitAPI = GetAssemblyByName("RevitAPI");
                if (assemblyRevitAPI != null)
                {
                    // When RevitAPI is not loaded, lst_obj_combo still refers to
                    // Properties.lst_obj_all_formula, so the enums below are added to that shared
                    // list.
                    lst_obj_combo = assemblyRevitAPI.GetExportedTypes().Where(x => x.IsEnum).Cast<object>().ToList();
                }
                var assemblyRevitAPIUI = GetAssemblyByName("RevitAPIUI");
                if (assemblyRevitAPIUI != null)
                {
                    lst_obj_combo.AddRange(assemblyRevitAPIUI.GetExportedTypes().Where(x => x.IsEnum));
                }
                var assemblyQuaveviaAPI = GetAssemblyByName("QuaveviaDBAPI");
                if (assemblyQuaveviaAPI != null)
                {
                    lst_obj_combo.AddRange(assemblyQuaveviaAPI.GetExportedTypes().Where(x => x.IsEnum));
                }
                var assemblyQuaveviaAPIUI = GetAssemblyByName("QuaveviaUIAPI");
                if (assemblyQuaveviaAPIUI != null)
                {
                    lst_obj_combo.AddRange(assemblyQuaveviaAPIUI.GetExportedTypes().Where(x => x.IsEnum));
                }
                var assemblyDaltatiaAPI = GetAssemblyByName("DaltatiaAPI");
                if (assemblyDaltatiaAPI != null)
                {
                    lst_obj_combo.AddRange(assemblyDaltatiaAPI.GetExportedTypes().Where(x => x.IsEnum));                    
                }                
            }

            NLogU.Set("PS04");
            
            // Each object is wrapped in XComboType, and objects whose wrapper throws are dropped.
            // Duplicates by Value keep only the first, and the rest are sorted by Value; for
            // example, two objects that both give Value 'A' yield one entry.
            var comboItems = lst_obj_combo.Select(x => { try { return new XComboType(x); } catch { return null; } }).Where(x => x!=null).GroupBy(x=>x.Value).Select(x=>x.First()).OrderBy(x=>x.Value).ToList();


            NLogU.Set("PS05");

            ComboBox_1.ItemsSource = comboItems;
            try
            {
                // Tries an exact match first, then a match on the last dotted segment, so cb_str
                // 'Wall' would pick an entry 'X.Wall'. Setting SelectedItem raises
                // SelectionChanged, which builds the entry list for that item; any exception here
                // is ignored.
                var item = comboItems.FirstOrDefault(x => x.Value == cb_str);
                if(item == null)
                {
                    item = comboItems.FirstOrDefault(x => x.Value.EndsWith("." + cb_str));
                }
                ComboBox_1.SelectedItem = item;
            }
            catch { }
            // Keyboard input goes to the search box first.
            this.TextBox_Search.Focus();
		}

		/// <summary>
		/// Mirrors the chosen entry's call text into TextBox_2; a cleared selection, or an item of
		/// another type, empties the box.
		/// </summary>
		private void LsNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            EmployeeViewModel selectitem = null;
            try
            {
                selectitem = (EmployeeViewModel)lsNames.SelectedItem;
            }
            catch { }
            if(selectitem!=null)
            {
                TextBox_2.Text = selectitem.Value;
                
            }
            else
            {
                TextBox_2.Text = "";
            }
            
		}

		/// <summary>
		/// Confirms the dialog. DialogResult is set to true even when nothing is selected or the
		/// clipboard call fails, which closes a window shown with ShowDialog.
		/// </summary>
		private void Button_1_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                EmployeeViewModel selectitem = null;
                try
                {
                    selectitem = (EmployeeViewModel)lsNames.SelectedItem;
                }
                catch { }
                if (selectitem != null)
                {
                    Utils._selecteditem = selectitem;
                    // The clipboard text has every 'IsUseTransaction' replaced by 'false', while
                    // Utils._selecteditem keeps the unchanged value.
                    Clipboard.SetText(selectitem.Value.Replace("IsUseTransaction", "false"));
                }
            }
            catch { }
            this.DialogResult = true;
        }

        /// <summary>
        /// Opens an online API documentation search for the selected entry's Name through the
        /// default handler; failures are ignored.
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            EmployeeViewModel selectitem = null;
            try
            {
                selectitem = (EmployeeViewModel)lsNames.SelectedItem;
            }
            catch { }
            if (selectitem != null)
            {
                try
                {
                    System.Diagnostics.Process.Start("https://www.revitapidocs.com/2020/?query=" + selectitem.Name);
                }
                catch { }                
            }
        }

        /// <summary>
        /// The Down arrow selects the first row and focuses its container; if that container has
        /// not been generated yet, the resulting exception is swallowed.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Down)
            {
                try
                {
                    ListViewItem container = lsNames.ItemContainerGenerator.ContainerFromIndex(0) as ListViewItem;
                    lsNames.SelectedIndex = 0;
                    container.Focus();
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs for every key before any KeyDown handler and focuses the first row's container.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ListViewItem container = lsNames.ItemContainerGenerator.ContainerFromIndex(0) as ListViewItem;
            container.Focus();
        }

        /// <summary>
        /// Rebuilds the entry list for the new combo item according to the dialog mode, then
        /// replaces the DataContext so the list shows it. The list must be assigned before the new
        /// view model reads it.
        /// </summary>
        private void ComboBox_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(_typedia == TypeDialogItems.Parameter)
            {
                // The combo object is cast to a Revit Element and converted with ToMc before its
                // parameters are listed.
                Utils._lst_XComboBox = Properties.GetXComboboxByParameter(((Autodesk.Revit.DB.Element)(ComboBox_1.SelectedItem as XComboType).Obj).ToMc());
                this.DataContext = new EmployeeListViewModel();
                return;
            }
            if (_typedia == TypeDialogItems.McProperty)
            {
                var selected = (ComboBox_1.SelectedItem as XComboType);
                // Properties are listed for the object's runtime type, with the object itself
                // passed as the only sample.
                Utils._lst_XComboBox = Properties.GetXComboboxByProperty(selected.Obj.GetType(), new List<object> { selected.Obj });
                this.DataContext = new EmployeeListViewModel();
                return;
            }
            if (_typedia == TypeDialogItems.Enum)
            {
                // The combo object is cast to Type, and the entries are built from it.
                Utils._lst_XComboBox = Properties.GetXComboboxByEnum((Type)(ComboBox_1.SelectedItem as XComboType).Obj);
                this.DataContext = new EmployeeListViewModel();
                return;
            }
        }
    }

    /// <summary>
    /// The view model behind the entry list. It holds rows made from a snapshot of
    /// Utils._lst_XComboBox and a collection view that the search text filters.
    /// </summary>
    internal class EmployeeListViewModel : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        public void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        private ListCollectionView _employeeCol;
        ObservableCollection<EmployeeViewModel> employeeList;
        /// <summary>
        /// The collection view wraps the same collection, so filtering applies to these rows.
        /// </summary>
        public EmployeeListViewModel()
        {
            EmployeeList = new ObservableCollection<EmployeeViewModel>(GetEmployees());
            _view = new ListCollectionView(employeeList);
        }

        public ICollectionView EmployeeCollection
        {
            get { return _employeeCol; }
        }

        public ObservableCollection<EmployeeViewModel> EmployeeList
        {
            get { return employeeList; }
            set
            {
                employeeList = value;
                OnPropertyChanged("EmployeeList");
            }
        }

        private ListCollectionView _view;

        public ICollectionView View
        {
            get { return _view; }
        }

        private string _TextSearch;

        /// <summary>
        /// Setting the text replaces the view's filter. Empty or null shows all rows; otherwise a
        /// row stays when its Name or Summary contains the text, ignoring case, so 'wall' keeps a
        /// row named 'GetWalls'.
        /// </summary>
        public string TextSearch
        {
            get { return _TextSearch; }
            set
            {
                _TextSearch = value;
                OnPropertyChanged("TextSearch");
                if (string.IsNullOrEmpty(value))
                    View.Filter = null;
                else
                {
                    View.Filter = delegate (object o)
                    {
                        EmployeeViewModel emp = (EmployeeViewModel)o;
                        return (emp.Name.ToLower().Contains(value.ToLower()) |
                                emp.Summary.ToLower().Contains(value.ToLower()));
                    };
                }
            }
        }

        /// <summary>
        /// Turns each XCombobox into a row whose Value is its call text.
        /// </summary>
        List<EmployeeViewModel> GetEmployees()
        {
            List<EmployeeViewModel> lst = new List<EmployeeViewModel>();
            
            foreach(XCombobox x in Utils._lst_XComboBox)
            {
                string str = "";
                List<XArgument> parmList = x.Args;
                if (x.IsNestedMethod)
                {
                    // For a nested method, the first argument is dropped from the call text.
                    parmList = parmList.Skip(1).ToList();
                }
                // Arguments of class 'None' never appear in the text.
                parmList = parmList.Where(v => v.Class != "None").ToList();

                // Only members with IsStatic set get parentheses. With argument classes 'int' and
                // 'string' and values x and y, the text becomes '((int)x,(string)y)'; with no
                // class names at all it is '(x,y)', and with no arguments '()'. Other members keep
                // the bare name.
                if (parmList.Count > 0 & x.IsStatic)
                {
                    if (parmList.Where(v => v.Class != "").Count() == 0)
                    {
                        str = "(" + (parmList.Select(v => v.Value).ToList()).JoinList(",") + ")";
                    }
                    else
                    {
                        str = "(" + (parmList.Select(v => "(" + v.Class + ")" + v.Value).ToList()).JoinList(",") + ")";
                    }
                }
                else if (x.IsStatic)
                {
                    str = "()";
                }
                // Dispose never appears in the list.
                if (x.Name != "Dispose")
                {
                    lst.Add(new EmployeeViewModel()
                    {
                        Name = x.Name,
                        Summary = x.Summary,
                        ReturnType = x.ReturnType,
                        Value = x.Name + str,
                        BackColor = x.BackColor,
                        BackColorIndex = x.BackColorIndex
                    });
                }
                
            }
            // Rows with the same trimmed ReturnType and Value collapse to the one with the longest
            // Summary. The result is ordered by BackColorIndex as text, then by Value, so index 10
            // sorts before 2.
            lst = lst.GroupBy(x => x.ReturnType.Trim()+x.Value.Trim()).Select(x=>x.OrderByDescending(y=>y.Summary.Count()).FirstOrDefault()).OrderBy(x=>x.BackColorIndex.ToString()+x.Value).ToList();
            return lst;
        }

    }

}

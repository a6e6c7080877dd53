#pragma warning disable CS0436
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Daltatia.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Interaction logic for RevitFiltersDelete.xaml
    /// </summary>
    public partial class RevitFiltersDelete : Window
    {
        /// <summary>
        /// The location
        /// </summary>
        public static System.Windows.Point location = new System.Windows.Point(0.0, 200.0);

        /// <summary>
        /// The lst checked
        /// </summary>
        public List<string> LST_CHECKED;

        /// <summary>
        /// The check
        /// </summary>
        public static int check = 0;

        /// <summary>
        /// The LS t_ FILTER
        /// </summary>
        private static List<McParameterFilterElement> LST_ParameterFilterElement = new List<McParameterFilterElement>();

        /// <summary>
        /// The LS t_ FILTER
        /// </summary>
        private static List<McParameterFilterElement> LST_ParameterFilterElementView = new List<McParameterFilterElement>();

        /// <summary>
        /// The LS t_ FILTER
        /// </summary>
        private static List<McParameterFilterElement> LST_ParameterFilterElementSave = new List<McParameterFilterElement>();

        /// <summary>
        /// The width
        /// </summary>
        public static double width = 330;

        /// <summary>
        /// The height
        /// </summary>
        public static double height = 500;

        /// <summary>
        /// Initializes a new instance of the <see cref="RevitFiltersDelete"/> class.
        /// </summary>
        /// <param name="lst_ParameterFilterElement">The LS t_ FILTERS.</param>
        /// <param name="lst_ParameterFilterElementView">The LS t_ FILTERS view.</param>
        public RevitFiltersDelete(List<McParameterFilterElement> lst_ParameterFilterElement, List<McParameterFilterGraphic> lst_ParameterFilterElementView)
        {
            List<FilterDeleteViewModel> lst_FilterViewModel;
            FilterDeleteViewModel result;

            Left = location.X;
            Top = location.Y;
            List<McParameterFilterElement> list = new List<McParameterFilterElement>();
            // Graphics are grouped by ElementId so a filter used by several graphics gives one
            // entry, taken from the first graphic in its group.
            IEnumerable<IGrouping<ElementId, McParameterFilterGraphic>> groupParameterFilterGraphic = from w in lst_ParameterFilterElementView group w by w.ElementId;
            foreach (IGrouping<ElementId, McParameterFilterGraphic> group_ParameterFilterGraphic in groupParameterFilterGraphic)
                list.Add(group_ParameterFilterGraphic.ToList().Select((McParameterFilterGraphic b) => b.ParameterFilterElement).FirstOrDefault());

            // These fields are static, so every new dialog overwrites what a previous one left in
            // them.
            LST_ParameterFilterElement = lst_ParameterFilterElement;
            LST_ParameterFilterElementView = list;
            // ToList makes an independent copy, so later changes to the caller's list do not reach
            // this snapshot.
            LST_ParameterFilterElementSave = lst_ParameterFilterElement.ToList();
            // Must run before lsNames and DeleteButton are used below.
            InitializeComponent();
            FilterDeleteDataSource singlePropertyView = new FilterDeleteDataSource
            {
                EmployeeList = new ObservableCollection<FilterDeleteViewModel>((
                    from filter in lst_ParameterFilterElement
                    select new FilterDeleteViewModel
                    {
                        Name = filter.Name,
                        ParameterFilterElement = filter,
                        Value = true.ToString(),
                        BackColor = new SolidColorBrush(Color.FromRgb(1, 1, 1)),
                        Foreground = new SolidColorBrush(Color.FromRgb(1, 1, 1))
                    }).ToList())
            };
            // EmployeeList raises no change notification, so it has to be filled before it becomes
            // the DataContext.
            DataContext = singlePropertyView;
            // Only when Enter is already reported as down at open does the dialog preselect an
            // item and make Delete the default button, so Enter can confirm right away.
            if (ControlMouseProcess.IsKeyBoardKeyDown(Key.Enter))
            {
                // ItemsSource comes from the binding on the DataContext set just above; the
                // null-conditional covers a binding that has not produced a source.
                lst_FilterViewModel = lsNames.ItemsSource?.OfType<FilterDeleteViewModel>().ToList();
                if (lst_FilterViewModel != null && lst_FilterViewModel.Count > 0)
                {
                    // Every item's Value is "True" and OrderBy keeps the source order for equal
                    // keys, so this picks the first filter in the list.
                    result = lst_FilterViewModel.OrderBy((FilterDeleteViewModel b) => b.Value).First();
                    if (result != null)
                    {
                        DeleteButton.IsDefault = true;
                        lsNames.SelectedItem = result;
                        lsNames.Focus();
                    }
                }
            }
            // Left and Top were already read from location, so resetting it here only affects the
            // next dialog, which opens at (0, 200) unless the caller sets location again.
            location = new System.Windows.Point(0.0, 200.0);
        }

        /// <summary>
        /// Called when a filter mode is checked.
        /// </summary>
        /// <param name="b">The b.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnFilterModeChecked(object b, RoutedEventArgs e)
        {
            // Created lazily, so the list stays null until a radio button is checked.
            if (LST_CHECKED == null)
                LST_CHECKED = new List<string>();

            // Each check appends the Tag, so the list keeps every mode change in order, with
            // duplicates; the last entry is the current mode. A button without a Tag adds null.
            LST_CHECKED.Add(((FrameworkElement)e.OriginalSource).Tag?.ToString());
        }

        /// <summary>
        /// Handles the OnKeyUp event of the TextBox_Search control.
        /// </summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void OnSearchKeyUp(object b, System.Windows.Input.KeyEventArgs e)
        {
            // Without a FilterDeleteDataSource as DataContext there is no view to filter.
            if (!(DataContext is FilterDeleteDataSource singlePropertyView))
                return;

            string textSearch = TextBox_Search.Text;
            // A single character counts as no search, e.g. "a" shows every filter while "ab"
            // narrows the list.
            if (string.IsNullOrEmpty(textSearch) || textSearch.Length <= 1)
            {
                singlePropertyView.TextSearch = string.Empty;
                return;
            }

            singlePropertyView.TextSearch = textSearch;
        }

        /// <summary>
        /// Handles the OnPreviewKeyUp event of the TextBox_Search control.
        /// </summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void OnSearchPreviewKeyUp(object b, System.Windows.Input.KeyEventArgs e)
        {
            // Any key released in the search box closes the dialog when Escape is reported down.
            if (ControlMouseProcess.IsKeyBoardKeyDown(Key.Escape))
            {
                Close();
            }
        }

        /// <summary>
        /// Called when [cur filter delete].
        /// </summary>
        /// <param name="b">The b.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnDeleteClick(object b, RoutedEventArgs e)
        {
            // The list is replaced, not added to; with nothing selected it ends up empty.
            LST_ParameterFilterElement = new List<McParameterFilterElement>();
            foreach (FilterDeleteViewModel item in lsNames.SelectedItems.OfType<FilterDeleteViewModel>())
            {
                LST_ParameterFilterElement.Add(item.ParameterFilterElement);
            }

            Close();
        }

        /// <summary>
        /// Called when [cur filter all delete].
        /// </summary>
        /// <param name="b">The b.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnDeleteAllClick(object b, RoutedEventArgs e)
        {
            LST_ParameterFilterElement = new List<McParameterFilterElement>();
            // Items reflects the view filter, so only the filters left visible by the search are
            // taken, not every filter passed in.
            foreach (FilterDeleteViewModel item in lsNames.Items.OfType<FilterDeleteViewModel>())
            {
                LST_ParameterFilterElement.Add(item.ParameterFilterElement);
            }

            Close();
        }

        /// <summary>
        /// Handles the OnPreviewKeyDown event of the TextBox_Search control.
        /// </summary>
        /// <param name="b">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void OnSearchPreviewKeyDown(object b, RoutedEventArgs e)
        {
            // Only Enter acts here; other keys continue to the text box.
            if (!(e is System.Windows.Input.KeyEventArgs keyEventArgs) || keyEventArgs.Key != Key.Enter)
                return;

            List<McParameterFilterElement> lst_ParameterFilterElement = new List<McParameterFilterElement>();
            foreach (FilterDeleteViewModel item in lsNames.SelectedItems.OfType<FilterDeleteViewModel>())
            {
                lst_ParameterFilterElement.Add(item.ParameterFilterElement);
            }

            // With no selection the dialog closes without touching LST_ParameterFilterElement, so
            // it keeps whatever it held before.
            if (lst_ParameterFilterElement.Count == 0)
            {
                Close();
                return;
            }

            LST_ParameterFilterElement = new List<McParameterFilterElement>();
            foreach (McParameterFilterElement item in lst_ParameterFilterElement.ToList())
            {
                // Null filter elements are left out of the result.
                if (item != null)
                {
                    LST_ParameterFilterElement.Add(item);
                }
            }

            Close();
        }

        /// <summary>
        /// Data source of the filter list.
        /// </summary>
        private class FilterDeleteDataSource : INotifyPropertyChanged
        {
            /// <summary>
            /// Событие PropertyChanged
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            private ObservableCollection<FilterDeleteViewModel> _lsParameterFilter;

            private object _textSearch;

            /// <summary>
            /// Extended text property change
            /// </summary>
            /// <param name="propertyName"> nameProperty </param>
            public void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="FilterDeleteDataSource"/> class.
            /// </summary>
            public FilterDeleteDataSource()
            {
            }

            /// <summary>
            /// Gets the view.
            /// </summary>
            /// <value>
            /// The view.
            /// </value>
            public ICollectionView View => CollectionViewSource.GetDefaultView(EmployeeList);

            /// <summary>
            /// Gets or sets the employee list.
            /// </summary>
            /// <value>
            /// The employee list.
            /// </value>
            public ObservableCollection<FilterDeleteViewModel> EmployeeList
            {
                get => _lsParameterFilter;
                // Replacing the collection raises no PropertyChanged, so the ListView keeps
                // showing the old collection.
                set => _lsParameterFilter = value;
            }

            /// <summary>
            /// Gets or sets the text search.
            /// </summary>
            /// <value>
            /// The text search.
            /// </value>
            public string TextSearch
            {
                // Stored as object, so anything other than a string reads back as null.
                get => _textSearch as string;
                set
                {
                    _textSearch = value;
                    // The delegate captures this local, so each assignment installs a filter fixed
                    // to the text given at that time.
                    string searchText = value;
                    // View is the default view of EmployeeList, the same one the ListView shows,
                    // so setting its Filter narrows the list on screen.
                    ICollectionView view = View;
                    if (view != null)
                    {
                        view.Filter = delegate (object item)
                        {
                            // An empty search keeps every item, which is how single-character
                            // input shows the full list.
                            if (string.IsNullOrEmpty(searchText))
                                return true;

                            FilterDeleteViewModel filter = item as FilterDeleteViewModel;
                            // Case-insensitive substring match, e.g. "wall" matches "Exterior
                            // Walls"; items with a null Name are hidden whenever a search is
                            // active.
                            return filter?.Name != null && filter.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0;
                        };
                    }

                    OnPropertyChanged(nameof(TextSearch));
                }
            }
        }
    }

    /// <summary>
    /// Filter text functions
    /// </summary>
    public class FilterDeleteViewModel
    {
        /// <summary>
        /// The name
        /// </summary>
        private string _name;

        /// <summary>
        /// The summary
        /// </summary>
        private string _summary;

        /// <summary>
        /// The summary display
        /// </summary>
        private string _summaryDisplay;

        /// <summary>
        /// The back top filter index
        /// </summary>
        private int _backTopFilterIndex;

        /// <summary>
        /// The value
        /// </summary>
        private string _value;

        /// <summary>
        /// The fore color index
        /// </summary>
        private Brush _foreColor;

        /// <summary>
        /// The back top color
        /// </summary>
        private Brush _backTopColor;

        /// <summary>
        /// The parameter filter element
        /// </summary>
        private McParameterFilterElement _parameterFilterElement;

        /// <summary>
        /// The return type
        /// </summary>
        private string _returnType;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            // Properties raise no change notification, so edits after the list is shown do not
            // refresh it.
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets the summary.
        /// </summary>
        /// <value>
        /// The summary.
        /// </value>
        public string Summary
        {
            get => _summary;
            set => _summary = value;
        }

        /// <summary>
        /// Gets or sets the summary display.
        /// </summary>
        /// <value>
        /// The summary display.
        /// </value>
        public string SummaryDisplay
        {
            get => _summaryDisplay;
            set => _summaryDisplay = value;
        }

        /// <summary>
        /// Gets or sets the index of the back top filter.
        /// </summary>
        /// <value>
        /// The index of the back top filter.
        /// </value>
        public int BackColorIndex
        {
            get => _backTopFilterIndex;
            set => _backTopFilterIndex = value;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get => _value;
            set => _value = value;
        }

        /// <summary>
        /// Gets or sets the back top color.
        /// </summary>
        /// <value>
        /// The back top color.
        /// </value>
        public Brush BackColor
        {
            get => _backTopColor;
            set => _backTopColor = value;
        }

        /// <summary>
        /// Gets or sets the color of the fore.
        /// </summary>
        /// <value>
        /// The color of the fore.
        /// </value>
        public Brush Foreground
        {
            get => _foreColor;
            set => _foreColor = value;
        }

        /// <summary>
        /// Gets or sets the parameter filter element.
        /// </summary>
        /// <value>
        /// The parameter filter element.
        /// </value>
        public McParameterFilterElement ParameterFilterElement
        {
            get => _parameterFilterElement;
            set => _parameterFilterElement = value;
        }

        /// <summary>
        /// Gets or sets the type of the return.
        /// </summary>
        /// <value>
        /// The type of the return.
        /// </value>
        public string ReturnType
        {
            get => _returnType;
            set => _returnType = value;
        }
    }
}

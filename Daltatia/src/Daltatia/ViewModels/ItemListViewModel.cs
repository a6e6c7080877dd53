/*
 * View model for a searchable list of ParViewModel2 items. It declares property-change
 * notification, a collection view, the item list, search text and a nested search filter.
 */
namespace Daltatia.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Daltatia.An.Forms;

    // ReSharper disable ExplicitCallerInfoArgument
    internal class ItemListViewModel : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChanged;

        private object context;

        /// <summary>
        /// Starts as an empty collection, not null.
        /// </summary>
        private ObservableCollection<ParViewModel2> employeeList
            = new ObservableCollection<ParViewModel2>();

        /// <summary>
        /// Starts as a boxed int 0; the field is typed object, so reading it back as a number needs
        /// a cast.
        /// </summary>
        private object state = 0;

        private object textSearch = null;


        public event PropertyChangedEventHandler PropertyChanged
        {
            add { }

            remove { }
        }

        public void OnPropertyChanged(string b)
        {
        }


        public ICollectionView GetView()
        {
            return default(ICollectionView);
        }

        public ObservableCollection<ParViewModel2> EmployeeList
        {
            get { return default(ObservableCollection<ParViewModel2>); }
            set
            {
            }
        }


        public ICollectionView View { get { return default(ICollectionView); } }

        public string TextSearch { get { return default(string); } set { } }

        private List<ParViewModel2> LoadItems()
        {
            return default(List<ParViewModel2>);
        }

        /// <summary>
        /// Keeps the search text in a public field.
        /// </summary>
        private sealed class SearchFilter
        {
            public string searchText;

            /// <summary>
            /// Returns true for any argument, including null, so a view filtered by it keeps every
            /// item.
            /// </summary>
            internal bool Matches(object b)
            {
                return true;
            }
        }
    }
}

/*
 * View model over a collection of Forms.ParViewModel items, exposed through the collection's
 * default view so bindings can filter it. Setting TextSearch installs a name filter on that view.
 * The items come from EmployeeList, which must be assigned before View is used with a filter.
 */
using Quavevia.Revit.DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Daltatia.An.ViewModels
{
    class ParViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Null until EmployeeList is assigned.
        /// </summary>
        private ObservableCollection<Daltatia.An.Forms.ParViewModel> employees;

        /// <summary>
        /// Evaluated on each read; GetDefaultView returns the same default view for a given
        /// collection instance, so a filter set here applies to every binding that uses that
        /// default view.
        /// </summary>
        public ICollectionView View => CollectionViewSource.GetDefaultView(EmployeeList);

        private string textSearch;

        public string TextSearch
        {
            get { return this.textSearch; }
            set
            {
                this.textSearch = value;
                // Each assignment replaces the filter and refreshes the view. Matching is a
                // case-insensitive substring test on Name; a null search counts as empty and
                // matches every item.
                View.Filter = new Predicate<object>(emp =>
                {
                    return (emp as Daltatia.An.Forms.ParViewModel).Name.ToLower().Contains((this.textSearch ?? string.Empty).ToLower());
                });
            }
        }

        /// <summary>
        /// Returns a new empty list each call.
        /// </summary>
        private List<Daltatia.An.Forms.ParViewModel> PrepareData()
        {
            var lstMcParams = new List<Daltatia.An.Forms.ParViewModel>();
            return lstMcParams;
        }
        public ObservableCollection<Daltatia.An.Forms.ParViewModel> EmployeeList
        {

            get
            {
                return employees;
            }
            set
            {
                // The assignment raises no PropertyChanged; View picks up the new collection on
                // its next read, and an earlier filter stays on the old collection's view.
                employees = value;
            }
        }
    }

}

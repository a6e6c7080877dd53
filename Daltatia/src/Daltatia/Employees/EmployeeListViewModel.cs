/*
 * Builds a bindable list of employee view models and notifies bound controls of changes through
 * INotifyPropertyChanged. The constructor gets a list from LoadEmployees, wraps it in an
 * ObservableCollection assigned to EmployeeList, then calls GetViewSource. View returns an
 * ICollectionView, and TextSearch carries search text as a string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Collections.ObjectModel;
using Quavevia.Proc;
using Daltatia.Fo.Forms;
namespace Daltatia.Employees
{
	internal class EmployeeListViewModel : INotifyPropertyChanged
	{
		private object _viewSource;

		private ObservableCollection<EmployeeViewModel> _employeeList;

		private object _searchText;

		private object _view;

		public event PropertyChangedEventHandler PropertyChanged;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPropertyChanged(string s)
        {
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmployeeListViewModel()
		{
			// The ObservableCollection copies the loaded list's items, so bound controls are told
			// when items are added to or removed from EmployeeList. That collection is assigned
			// before GetViewSource runs.
			EmployeeList = new ObservableCollection<EmployeeViewModel>(LoadEmployees());
			// Called only after EmployeeList is assigned; the constructor does not keep the
			// returned view.
			GetViewSource();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public ICollectionView GetViewSource()
        {
           return null;
        }

		public ObservableCollection<EmployeeViewModel> EmployeeList
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public ICollectionView View
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public string TextSearch
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Its result is passed straight to the ObservableCollection constructor used for
		/// EmployeeList.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<EmployeeViewModel> LoadEmployees()
		{
			return null;
		}
	}
}

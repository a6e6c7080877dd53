/*
 * A WPF window whose static fields hold a position, a width and height, a counter and a list of
 * McParameterFilterElement; these are shared by all instances and given starting values once by
 * the static constructor. Instance fields hold references to a search text box, a list view, check
 * boxes, radio buttons and two buttons, along with the multi and graph-filter flags. A nested view
 * model implements INotifyPropertyChanged and exposes search text, an item collection and an
 * ICollectionView.
 */
using Quavevia.Revit.DB;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Daltatia.An.Forms
{
	public class RevitFilterSelectElements : Window
	{
		/// <summary>
		/// Static, so one value is shared by every window of this type and outlives any single
		/// instance.
		/// </summary>
		public static Point location;
		public List<string> LST_CHECKED;
		public static int check;
		/// <summary>
		/// Private and static, and set to an empty list before any instance is built, so it is
		/// never null at first use.
		/// </summary>
		private static List<McParameterFilterElement> parameterFilterElements;
		public static double width;
		public static double height;

		private bool isMulti;
		private bool createGraphFilter;

		private class FilterSearchViewModel : INotifyPropertyChanged
		{
			private object textSearch;
			private ObservableCollection<FilterViewModel> employeeList;
			private object view;
			private object viewSource;

			public event PropertyChangedEventHandler PropertyChanged;

			public string TextSearch
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			public ObservableCollection<FilterViewModel> EmployeeList
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			public void OnPropertyChanged(string propertyName)
			{
			}

			public FilterSearchViewModel()
			{
			}

			public ICollectionView View
			{
				get
				{
					return null;
				}
			}

			private static List<FilterViewModel> GetFilterItems()
			{
				return null;
			}
		}

		private void Button1_Click(object sender, RoutedEventArgs e)
		{
		}

		private void Button2_Click(object sender, RoutedEventArgs e)
		{
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
		}

		private void SetAllChecked(bool value)
		{
		}

		private void TextBoxSearch_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void LsNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private bool isHandling;

		private void LsNames_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}

		public RevitFilterSelectElements(string Header, List<string> lstchecked, bool IsMulti, List<string> lstcheck, List<McParameterFilterElement> lst_ParameterFilterElement, bool createGraphFilter)
		{
		}

		/// <summary>
		/// Runs once, before the type's first use, so these values are starting defaults and are
		/// not reset when another window opens.
		/// </summary>
		static RevitFilterSelectElements()
		{
			location = new Point(0.0, 200.0);
			check = 0;
			parameterFilterElements = new List<McParameterFilterElement>();
			width = 330.0;
			height = 500.0;
		}

		internal StackPanel StackPanel_1;

		internal TextBox TextBox_Search;

		internal ListView lsNames;

		internal CheckBox CheckBox_Navigator;

		internal TextBlock TextBlock_1;

		internal CheckBox CheckBox_X;

		internal RadioButton CheckBox_1;

		internal RadioButton CheckBox_2;

		internal RadioButton CheckBox_3;

		internal Button Button_1;

		internal Button Button_2;
	}
}

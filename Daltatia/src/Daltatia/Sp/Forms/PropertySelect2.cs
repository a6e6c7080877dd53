using System.CodeDom.Compiler;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Windows.Markup;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using Quavevia.Proc;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Controls;
namespace Daltatia.Sp.Forms
{
	public class PropertySelect2 : Window, IComponentConnector
	{
		internal TextBox TextBox_Search;

		internal TextBlock TextBlock_1;

		internal ListView lsNames;

		internal TextBox TextBox_2;

		internal Button Button_1;

		private bool _isConfirmed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertySelect2(List<XCombobox> lst_XComboBox, object obj)
		{
            Utils._lst_XComboBox = (from b in lst_XComboBox
                                    group b by b.Name into b
                                    select b.First()).ToList();
            InitializeComponent();
            if (obj != null)
            {
                lsNames.DisplayMemberPath = obj.ToString();
            }
            lsNames.ItemsSource = from b in Utils._lst_XComboBox
                                  orderby b.BackColorIndex
                                  select b;
            Button_1.Click += OnButtonClick;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectionChanged(object b, SelectionChangedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnButtonClick(object b, RoutedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCancelClick(object b, RoutedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchKeyDown(object b, KeyEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnListKeyDown(object b, KeyEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
		}
	}
}

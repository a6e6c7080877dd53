using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Quavevia.Proc;
namespace Daltatia.Sp.Forms
{
	public class PropertySelect3 : Window, IComponentConnector
	{
		internal TextBox TextBox_Search;

		internal TextBlock TextBlock_1;

		internal ListView lsNames;

		internal TextBox TextBox_2;

		internal Button Button_1;

		private bool _isConfirmed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertySelect3(List<XCombobox> lst_XComboBox, string Search_Text, string name)
		{
			Utils._lst_XComboBox = lst_XComboBox.GroupBy((XCombobox b) => b.Name).Select((IGrouping<string, XCombobox> b) => b.First()).ToList();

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

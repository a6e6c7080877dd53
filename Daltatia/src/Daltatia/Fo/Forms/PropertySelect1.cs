using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using Quavevia.Proc;
using Daltatia.Sp.Forms;
namespace Daltatia.Fo.Forms
{
	public class PropertySelect1 : Window, IComponentConnector
	{
		internal TextBox TextBox_Search;

		internal TextBlock TextBlock_1;

		internal ListView lsNames;

		internal TextBlock hyperlink;

		internal TextBox TextBox_2;

		internal Button Button_1;

		private bool _isConfirmed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertySelect1(List<XCombobox> lst_XComboBox, object obj)
		{
			Utils._lst_XComboBox = lst_XComboBox.GroupBy((XCombobox b) => b.Name).Select((IGrouping<string, XCombobox> b) => b.First()).ToList();
			InitializeComponent();
			if (obj != null)
			{
				lsNames.DisplayMemberPath = obj.ToString();
			}
			lsNames.ItemsSource = Utils._lst_XComboBox.OrderBy((XCombobox b) => b.BackColorIndex);
			if (Utils._lst_XComboBox.Any((XCombobox b) => b.Name == "OST_Viewers"))
			{
				// A link has no margin or padding of its own; the text block holding it takes them.
				Hyperlink wizardLink = new Hyperlink(new Run("运行新建共享参数向导"));
				hyperlink.Margin = new Thickness(0.0);
				hyperlink.Padding = new Thickness(0.0, 1.0, 0.0, 1.0);
				wizardLink.Click += OnHyperlinkClick;
				hyperlink.Inlines.Add(wizardLink);
			}
			else
			{
				hyperlink.Visibility = Visibility.Collapsed;
			}
			Button_1.Click += OnButtonClick;
			new XEventManager().AddKeyConfigForWindow(this);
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
		private void OnHyperlinkClick(object b, RoutedEventArgs e)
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
		private void OnSearchTextChanged(object b, TextChangedEventArgs e)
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

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Quavevia.Proc;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Lists the parameters a smart parameter's formula may read; Update closes the list.
    /// </summary>
    internal class FormularParameter : Window
    {
        internal Button Button_Update = new Button { Content = "OK" };

        internal FormularParameter(IEnumerable<object> parameters, SmartParameter smartParameter)
        {
            Title = smartParameter.ParameterName;
            Button_Update.Click += (sender, e) => Close();
            var panel = new DockPanel();
            DockPanel.SetDock(Button_Update, Dock.Bottom);
            panel.Children.Add(Button_Update);
            panel.Children.Add(new ListView { ItemsSource = parameters });
            Content = panel;
        }
    }
}

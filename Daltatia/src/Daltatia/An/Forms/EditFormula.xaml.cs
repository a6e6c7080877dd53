/*
 * Window for editing a SmartParameter's formula against its element. The constructor loads the
 * formula and current value. Each text change re-evaluates the formula with Calculator on the
 * element and shows the result. The apply handler writes formula and result back before closing,
 * and Reset sets the value to "0" and closes. Выбрать opens FormularParameter with the element's
 * length or numerical parameters, chosen by AppType, and Button_Click_3 opens FilterResult.
 */
using Autodesk.Revit.DB;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Daltatia.An.Forms
{
    /// <summary>
    /// Interaction logic for EditFormula.xaml
    /// </summary>
    public partial class EditFormula : Window
    {
        SmartParameter smartParameter;
        /// <summary>
        /// Taken from the parameter at construction; Выбрать reads its parameter lists.
        /// </summary>
        McElement mcElement;
        bool isApplied;
        public EditFormula(SmartParameter smartParameter)
        {
            InitializeComponent();
            FormulaTextBox.Clear();
            TextBox_Result.Clear();
            TextBlock_Parameter.Text = "Параметр";
            this.smartParameter = smartParameter;
            mcElement = smartParameter.McElement;
            // With no parameter the formula shows "0" and the result "-". Otherwise the result
            // shows the parameter's value until the formula is evaluated.
            FormulaTextBox.Text = smartParameter.parameter is null ? "0" : smartParameter.Formula;
            TextBox_Result.Text = smartParameter.parameter is null ? "-" : smartParameter.Value;
            // The button caption shows the name of the parameter's AppType value.
            Button_Result.Content = smartParameter.AppType.ToString();
            // Passes each button's current IsEnabled back in, so the three buttons keep the state
            // they already had; the null return is ignored.
            SetButtonsEnabled(Button_p1.IsEnabled, Button_p.IsEnabled, Button_m.IsEnabled);
        }
        /// <summary>
        /// Sets the three buttons' enabled states and always returns null.
        /// </summary>
        private Calculate SetButtonsEnabled(bool p1Enabled, bool pEnabled, bool mEnabled)
        {
            Button_p1.IsEnabled = p1Enabled;
            Button_p.IsEnabled = pEnabled;
            Button_m.IsEnabled = mEnabled;
            return null;
        }

        private void Button_Закрыть_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Выбрать_Click(object sender, RoutedEventArgs e)
        {
            // In Миллиметры mode lists length parameters, otherwise numerical ones, sorted by
            // definition name, each as an anonymous object with Name and display Value.
            var mcParameter = smartParameter.AppType == AppType.Миллиметры
                ? mcElement.LengthParameters
                    .OrderBy(x => x.Definition.Name)
                    .Select(x => new {x.Definition.Name, Value = x.AsValueString()})
                    .ToList()
                : mcElement.NumericalParameters
                    .OrderBy(x => x.Definition.Name)
                    .Select(x => new { x.Definition.Name, Value = x.AsValueString() })
                    .ToList();

            // Making Update the default button lets Enter trigger it; ShowDialog blocks until that
            // form closes.
            var form = new FormularParameter(mcParameter, smartParameter) {Button_Update = {IsDefault = true}};

            form.ShowDialog();
        }

        /// <summary>
        /// Matches on the exact full name string, including version and public key token parts;
        /// returns null when no loaded assembly has that name.
        /// </summary>
        private static Assembly FindLoadedAssembly(object fullName)
        {
            string name = fullName.ToString();
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.FullName == name);
        }
        private void Button_Reset_Click(object b, RoutedEventArgs e)
        {
            // Only Value is reset; Formula keeps whatever it held.
            smartParameter.Value = "0";
            Close();
        }

        /// <summary>
        /// Вычисление результата формулы
        /// </summary>
        private void TextBox_2_TextChanged(object b, TextChangedEventArgs e)
        {
            try
            {
                // Runs on every keystroke, so incomplete formulas often throw; the exception is
                // swallowed and the result box keeps the last value that evaluated.
                TextBox_Result.Text = new Calculator().ToExecute(smartParameter.McElement.Element, FormulaTextBox.Text).ToString();
            }
            catch { }
            finally { }
        }
        private void Button_Click_1(object b, RoutedEventArgs e)
        {
        }
        private void Button_p_Click(object b, RoutedEventArgs e)
        {
        }
        private void Button_p1_Click(object b, RoutedEventArgs e)
        {
        }
        private void Button_Click(object b, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Writes back only when the formula does not start with a space and the result is not
        /// exactly one space; otherwise the window stays open and nothing changes.
        /// </summary>
        private void Button_Click_2(object b, RoutedEventArgs e)
        {
            try
            {
                //Если поля ввода заполнены
                if (!FormulaTextBox.Text.StartsWith(" "))
                {
                    //Если мы что-то выбрали
                    if (TextBox_Result.Text != " ")
                    {
                        // The parameter takes the edited formula and its result.
                        smartParameter.Formula = FormulaTextBox.Text;
                        smartParameter.Value = TextBox_Result.Text;

                        // In Formular run mode the parameter takes the Formular program before the
                        // window closes.
                        if (McProgram.RunType == RunType.Formular) smartParameter.McProgram = McProgram.Formular;

                        try
                        {
                            Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Добавление выбранного из списка параметра в сценарий для прочтения
        /// </summary>
        private void Button_Click_3(object b, RoutedEventArgs e)
        {
            // The combo box takes a new Calculator as its ItemsSource, and FilterResult is shown
            // modally with it.
            var mcp = new ComboBox
            {
                ItemsSource = new Calculator()
            };
            var r = new FilterResult(mcp);

            r.ShowDialog();
        }
    }
}

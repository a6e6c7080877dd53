/*
 * Lets the user edit a SmartParameter's formula in a text box, insert placeholder tokens at the
 * caret and evaluate the result. The constructor loads the formula into TextBox_2. Each insert
 * button reads the current text and caret, picks a token shape from the characters on either side
 * of the caret, stores the new text in _SmartParameter.Formula and builds a Calculate over it.
 * Several buttons clear Settings.IsActivateDialogProps before inserting, and open a Properties
 * picker afterwards only if that flag is still false. Update evaluates the text as typed and shows
 * Calculate.Value; the copy button closes the dialog and puts the text on the clipboard.
 */
using Quavevia.Revit.DB;
using Quavevia.Proc.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Clipboard = System.Windows.Clipboard;

namespace Quavevia.Proc.Forms
{
    /// <summary>
    /// Interaction logic for EditFormula.xaml
    /// </summary>
    public partial class EditFormula : Window
    {
        /// <summary>
        /// The parameter under edit; every insert and Update assigns its Formula.
        /// </summary>
        SmartParameter _SmartParameter;
        public EditFormula(SmartParameter SmartParameter)
        {

            this._SmartParameter = SmartParameter;
            InitializeComponent();

            Title = $"{McLanguage.Get(UText.Редактор_формул)}";
            Button_Update.Content = "Расчет";
            Button_1.Content = "Копировать";
            MaterialDesignThemes.Wpf.HintAssist.SetHint(TextBox_2, $"{McLanguage.Get(UText.Укажите_формулу)}");

           
            string str = SmartParameter.Formula;
            // The text box shows the formula without a leading "#e:" marker, e.g. "#e:A+B" is
            // shown as "A+B". The parameter's own Formula keeps the prefix until Update or an
            // insert assigns it. A null Formula would throw here.
            if (SmartParameter.Formula.StartsWith("#e:"))
                str = str.Substring(3);
           

            TextBox_2.Text = str;

        }


        /// <summary>
        /// Inserts a placeholder at the caret of TextBox_2 and evaluates the result.
        /// isParameterOrFunction false gives an angle-bracketed "&lt;##&gt;" segment. True gives a
        /// colon-separated "##" segment, widened to "###" when isParameter is false, or to "####"
        /// when isParameter and isLookUp are both true. The new text goes only to
        /// _SmartParameter.Formula; TextBox_2 and TextBox_Result are not updated here.
        /// </summary>
        private void dia_props(bool isParameterOrFunction, bool isParameter, bool isLookUp)
        {
            string current = TextBox_2.Text;
            // Caret position, from 0 to the text length.
            int index = TextBox_2.SelectionStart;
            if (!isParameterOrFunction)
            {
                if (index == 0)
                {
                    current = (current.Insert(index, "<##>:"));
                }
                else if (index > 0)
                {

                    char find_ch = (current[index - 1]);
                    char find_ch_next = ':';
                    // At the end of the text current[index] throws IndexOutOfRangeException, so
                    // the following character defaults to ':' and the end behaves like a
                    // separator.
                    try
                    {
                        find_ch_next = (current[index]);
                    }
                    catch
                    {
                        find_ch_next = ':';
                    }




                    // Branches are tried in order and the first match wins. Example: "A:" with the
                    // caret at 2 has ':' before and the defaulted ':' after, so "<##>:" is
                    // inserted, giving "A:<##>:".
                    if (find_ch == ':' & find_ch_next != '<')
                    {
                        current = (current.Insert(index, "<##>:"));
                    }
                    else if (find_ch == ':' & find_ch_next == '<')
                    {
                        current = (current.Insert(index, "<##>."));
                    }
                    else if (find_ch == ')' & find_ch_next == ':')
                    {
                        current = (current.Insert(index, ":<##>"));
                    }
                    else if (find_ch == ':')
                    {
                        current = (current.Insert(index, "<##>"));
                    }
                    else if (find_ch_next == ':' | find_ch == ' ')
                    {
                        current = (current.Insert(index, ":<##>"));
                    }
                    else if (find_ch == '<')
                    {
                        current = (current.Insert(index, "##."));
                    }
                    else if (find_ch == '.')
                    {
                        current = (current.Insert(index, "##."));
                    }
                    else if (current.Count() > index)
                    {
                        if (find_ch_next == '>')
                        {
                            current = (current.Insert(index, ".##"));
                        }
                        else if (find_ch_next == '.')
                        {
                            current = (current.Insert(index, ".##"));
                        }
                        else if (find_ch_next == ':')
                        {
                            current = (current.Insert(index, ".<##>"));
                        }
                    }
                }
            }
            else
            {
                // Parameter and function tokens are colon-separated. At the start "##:" is
                // prepended, after a ':' the token plus ':' is inserted, and after any other
                // character it is wrapped as ":##:", e.g. "A|" becomes "A:##:".
                if (index == 0)
                {
                    current = (current.Insert(index, "##:"));

                }
                else if (index > 0)
                {

                    char find_ch = (current[index - 1]);

                    char find_ch_next = ':';
                    try
                    {
                        find_ch_next = (current[index]);
                    }
                    catch
                    {
                        find_ch_next = ':';
                    }


                    if (find_ch == ':' & find_ch_next == '<')
                    {
                        current = (current.Insert(index, "##:"));
                    }
                    else if (find_ch == ':')
                    {
                        current = (current.Insert(index, "##:"));
                    }
                    else
                    {
                        current = (current.Insert(index, ":##:"));
                    }
                }
                if (!isParameter)
                {
                    // Replace widens every "##" in the whole formula, not only the one just
                    // inserted, so tokens already present change too; an existing "####" becomes
                    // "######".
                    current = current.Replace("##", "###");
                }
                else if (isLookUp)
                {
                    current = current.Replace("##", "####");
                }

            }
            // Cleared before each evaluation in this form; the Calculate built next is not read
            // afterwards.
            Settings._break_process = false;
            _SmartParameter.Formula = current;
            Calculate calculate = new Calculate(_SmartParameter);
        }
        private void Button_1_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and throws
            // InvalidOperationException on a modeless one; the copy below still runs in this
            // handler.
            DialogResult = true;
            Clipboard.SetText(TextBox_2.Text);
        }

        private void Button_Update_Click(object sender, RoutedEventArgs e)
        {
            Settings._break_process = false;

            // The typed text replaces the formula as is, and Calculate.Value is shown in
            // TextBox_Result.
            _SmartParameter.Formula = TextBox_2.Text;
            Calculate calculate = new Calculate(_SmartParameter);
            TextBox_Result.Text = calculate.Value;

        }

        private void Button_m_Click(object sender, RoutedEventArgs e)
        {
            // Reset before the insertion so the picker below opens only if the flag is still false
            // after dia_props has run.
            Settings.IsActivateDialogProps = false;
            // All-false arguments insert an angle-bracketed "<##>" member token.
            dia_props(false, false, false);
            if (!Settings.IsActivateDialogProps)
            {
                // Return_M gets the element's runtime type and a one-item list holding the
                // element.
                Properties.Return_M(_SmartParameter.McElement.GetType(), new List<object>() { _SmartParameter.McElement });
            }
        }

        private void Button_r_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same caret rules as the first branch of dia_props, but with the token "#r"
            // and without the ')' and space cases; the result is also shown in TextBox_Result.
            string current = TextBox_2.Text;

            int index = TextBox_2.SelectionStart;


            if (index == 0)
            {
                current = (current.Insert(index, "<#r>:"));
            }
            else if (index > 0)
            {

                char find_ch = (current[index - 1]);
                char find_ch_next = ':';
                try
                {
                    find_ch_next = (current[index]);
                }
                catch
                {
                    find_ch_next = ':';
                }





                if (find_ch == ':' & find_ch_next != '<')
                {
                    current = (current.Insert(index, "<#r>:"));
                }
                else if (find_ch == ':' & find_ch_next == '<')
                {
                    current = (current.Insert(index, "<#r>."));
                }
                else if (find_ch == ':')
                {
                    current = (current.Insert(index, "<#r>"));
                }
                else if (find_ch == '<')
                {
                    current = (current.Insert(index, "#r."));
                }
                else if (find_ch == '.')
                {
                    current = (current.Insert(index, "#r."));
                }
                else if (current.Count() > index)
                {
                    if (find_ch_next == '>')
                    {
                        current = (current.Insert(index, ".#r"));
                    }
                    else if (find_ch_next == '.')
                    {
                        current = (current.Insert(index, ".#r"));
                    }
                    else if (find_ch_next == ':')
                    {
                        current = (current.Insert(index, ".<#r>"));
                    }
                }

            }

            Settings._break_process = false;
            _SmartParameter.Formula = current;
            Calculate calculate = new Calculate(_SmartParameter);
            TextBox_Result.Text = calculate.Value;
        }

        private void Button_p_Click(object sender, RoutedEventArgs e)
        {
            Settings.IsActivateDialogProps = false;
            // Inserts a plain "##" colon-separated token, then Return_P gets the element and its
            // Id.
            dia_props(true, true, false);
            if (!Settings.IsActivateDialogProps)
            {
                Properties.Return_P(_SmartParameter.McElement, _SmartParameter.McElement.Id);

            }
        }

        private void Button_p1_Click(object sender, RoutedEventArgs e)
        {
            Settings.IsActivateDialogProps = false;
            // isParameter false widens the token to "###" before Return_P1 is called with the
            // element Id.
            dia_props(true, false, false);
            if (!Settings.IsActivateDialogProps)
            {
                Properties.Return_P1(_SmartParameter.McElement.Id);

            }
        }

        private static Assembly GetAssemblyByName(string name)
        {
            // Returns null when no loaded assembly has this simple name; SingleOrDefault throws
            // InvalidOperationException if two loaded assemblies share it.
            return AppDomain.CurrentDomain.GetAssemblies().
                   SingleOrDefault(assembly => assembly.GetName().Name == name);
        }
        private void Button_lookup_Click(object sender, RoutedEventArgs e)
        {

            // Without the named assembly loaded, a task dialog explains it and the formula is left
            // untouched.
            if (GetAssemblyByName("RevitLookup") == null)
            {

                var dialog = new Autodesk.Revit.UI.TaskDialog("Daltatia")
                {
                    Title = "Daltatia",
                    TitleAutoPrefix = false,
                    MainInstruction = $"{McLanguage.Get(UText.Необходимо_установить_RevitLookup)}",
                    MainContent = $"{McLanguage.Get(UText.Если_вы_хотите_использовать)}",
                    FooterText = "Загрузить:<a href=\"https://lookupbuilds.com/index.html?prefix=releases\">RevitLookup</a>"
                };
                dialog.Show();
                return;
            }

            Settings.IsActivateDialogProps = false;
            // Inserts the "####" lookup token; unlike the other insert buttons, no Properties
            // picker is opened afterwards.
            dia_props(true, true, true);
        }

        private void Button_Enum_Click(object sender, RoutedEventArgs e)
        {

            // The enum name is the first piece McString.Split gives for ")" on the selected text,
            // with any "(" removed. Nothing happens if no type is found or the type isn't an enum.
            Type _enum = Properties.GetEnum(McString.Split((TextBox_2.SelectedText), ")")[0].Replace("(", ""));

            if (_enum != null)
            {
                if (_enum.IsEnum)
                {
                    // i walks Enum.GetValues in step with Enum.GetNames; both list members in the
                    // same order, so each name is paired with its own value.
                    int i = 0;
                    var values = Enum.GetValues(_enum);

                    List<XCombobox> list = new List<XCombobox>();

                    foreach (string s in Enum.GetNames(_enum))
                    {
                        XCombobox PARAM = new XCombobox("", s, new List<XArgument>(), values.GetValue(i).ToString(), "", "", false, false, false, "", "", false);
                        i++;
                        list.Add(PARAM);

                    }


                    PropertySelect1 props = new PropertySelect1(list, _enum, Properties.TypeDialogItems.Enum, $"{McLanguage.Get(UText.Копировать)}");
                    // Shown modally; nothing is read back from the dialog here.
                    props.ShowDialog();
                }
            }
        }

    }
}

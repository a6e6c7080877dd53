/*
 * Collects user details in a WPF dialog and writes them, together with a hardware ID, the first
 * MAC address found and the external IP address, to a key=value request file on the desktop. A
 * second path installs a returned .lic file by copying it into a license folder. Labels come from
 * DB.McLanguage. The two radio buttons switch the window between a collapsed 77-unit layout and a
 * 287-unit form. CopyFile is static, so it can also run without the window when given the license
 * path directly, and OS.GetUserName supplies the default user name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows;
using Autodesk.Revit.ApplicationServices;

namespace Quavevia.Revit.UI.Forms
{
    /// <summary>
    /// Логика взаимодействия для LicenseManager.xaml
    /// </summary>
    public partial class LicenseManager : Window
    {
        #region My_DATA
        /// <summary>
        /// Title and name of the plugin; Button_2 passes them to CopyFile, which builds the
        /// expected license file name from them.
        /// </summary>
        string _name_plugin = "";
        string _title_plugin = "";
        bool _isVersionSelect = false;
        #endregion
        /// <summary>
        /// Needs DB.McDocument.ActiveDocument to be set, because the version field is read from it.
        /// The window opens collapsed through formMin.
        /// </summary>
        public LicenseManager(bool isVersionSelect, string title_plugin, string name_plugin, string HardwareID)
        {
            _title_plugin = title_plugin;
            _name_plugin = name_plugin;
            _isVersionSelect = isVersionSelect;
            
            InitializeComponent();
            this.Title = DB.McLanguage.GetResl("App.Licensing") + " Quavevia";
            Button_1.Content = DB.McLanguage.GetResl("App.Generate_a_License_File");
            Button_2.Content = DB.McLanguage.GetResl("App.Save_the_License_File");

            TextBlock_1.Text = DB.McLanguage.GetResl("App.Username");
            TextBlock_2.Text = DB.McLanguage.GetResl("App.email");
            TextBlock_3.Text = DB.McLanguage.GetResl("App.Company");
            TextBlock_4.Text = DB.McLanguage.GetResl("App.product_id");
            TextBlock_5.Text = DB.McLanguage.GetResl("App.Version");

            TextBlock_FN.Text = DB.McLanguage.GetResl("App.FirstName");
            TextBlock_LN.Text = DB.McLanguage.GetResl("App.LastName");

            RadioButton_1.Content = DB.McLanguage.GetResl("App.Activation");
            RadioButton_2.Content = DB.McLanguage.GetResl("App.User_account");

            formMin();
            this.TextBox_1.Text = OS.GetUserName();
            try
            {
                this.TextBox_4.Text = HardwareID;
            }
            catch { }
            this.TextBox_5.Text = DB.McDocument.ActiveDocument.Application.VersionNumber;
        }
        public void formMin()
        {
            // Height and MaxHeight always get the same value, so each layout cannot be stretched
            // taller; formMax does the same at 287.
            this.Height = 77;
            this.MaxHeight = 77;
        }
        public void formMax()
        {
            this.MaxHeight = 287;
            this.Height = 287;
        }
        /// <summary>
        /// Removes every character that Path.GetInvalidFileNameChars lists, keeping the rest in
        /// order; for example "A/B" becomes "AB".
        /// </summary>
        string GetValidFileName(string badFileName)
        {
            char[] badChars = badFileName.ToCharArray();
            char[] invalidChars = Path.GetInvalidFileNameChars();
            var goodChars = new List<char>(badChars.Length);
            int min = invalidChars.GetLowerBound(0);
            foreach (var ch in badChars)
            {
                // Array.IndexOf returns the lower bound minus one when the character is absent, so
                // a value below the lower bound (0) means the character is allowed.
                if (Array.IndexOf(invalidChars, ch) < min)
                {
                    goodChars.Add(ch);
                }
            }

            return new string(goodChars.ToArray());
        }
        private void Button_1_Click(object sender, RoutedEventArgs e)
        {
            // All five fields must be non-empty. The single & evaluates every test, but the
            // outcome is the same as with &&.
            if (TextBox_1.Text != ""
                & TextBox_2.Text != ""
                & TextBox_3.Text != ""
                & TextBox_FN.Text != ""
                & TextBox_LN.Text != "")
            {

                //проверка корректности e-mail
                string strRegex = "^[A-Z0-9._%+-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}$";
                Regex re = new Regex(strRegex, RegexOptions.IgnoreCase);
                bool ValidEmail = re.Match(TextBox_2.Text).Success;
                if (!ValidEmail)
                {
                    MessageBox.Show(DB.McLanguage.GetResl("App.Invalid") + " " + DB.McLanguage.GetResl("App.email"));
                    return;
                }

                string version = TextBox_5.Text;
                // For company "ACME", user "user" and version "2022" this gives
                // "UserProfile(ACME_user)_R2022.rvtools". Only the file name is cleaned; the file
                // contents keep the raw text.
                string name = @"UserProfile(" + GetValidFileName(TextBox_3.Text) + "_" + GetValidFileName(TextBox_1.Text) + ")_R" + version + ".rvtools";

                string nameFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), name);

                // A request file with the same name from an earlier run is replaced.
                if (File.Exists(nameFile))
                    File.Delete(nameFile);

                // One key=value pair per line. Date is written as day-month-year from the local
                // clock.
                using (StreamWriter sw = new StreamWriter(nameFile))
                {
                    sw.WriteLine(@"User=" + TextBox_1.Text); //Information(UserName)
                    sw.WriteLine(@"FirstName=" + TextBox_FN.Text);
                    sw.WriteLine(@"LastName=" + TextBox_LN.Text);
                    sw.WriteLine(@"Company=" + TextBox_3.Text);
                    sw.WriteLine(@"Email=" + TextBox_2.Text);
                    sw.WriteLine(@"Version=" + version);
                    sw.WriteLine(@"Date=" + DateTime.Now.ToString("dd-MM-yyyy"));

                    sw.WriteLine(@"GUID=" + TextBox_4.Text);
                    try
                    {
                        sw.WriteLine(@"BUILD=Base");
                    }
                    catch { }

                    // The MAC and IP lines are optional: if getting either value throws, only that
                    // line is left out and the file is still written.
                    try
                    {
                        sw.WriteLine(@"MAC Adress=" + GetMACAddress());
                    }
                    catch { }

                    try
                    {
                        // The response text of a web request is appended as received, so any
                        // trailing newline in it ends up in the file too.
                        sw.WriteLine(@"IP Adress=" + new System.Net.WebClient().DownloadString("http://icanhazip.com/"));
                    }
                    catch { }
                }

                // Russian gets a fixed message. Other languages use resource strings and show the
                // full path of the file.
                if (DB.McDocument.ActiveDocument.Application.Language == LanguageType.Russian)
                {
                    MessageBox.Show(@"Файл " + name + " создан на рабочем столе." +
                                    "\rДля получения лицензионного ключа, файл необходимо" +
                                    "\rотправить представителю разработчика." +
                                    "\rДля получения дополнительной информации о лицензировании:" +
                                    "\rсвяжитесь с нами: licensing@vendor.example");
                }
                else
                {
                    MessageBox.Show(DB.McLanguage.GetResl("App.contact_your_Quavevia") + "\r" + DB.McLanguage.GetResl("App.Submit_License_File") +
                                    " : " + nameFile + "\r support@vendor.example");
                }
                // The window closes only after the file is written; the incomplete-data branch
                // keeps it open for correction.
                Close();
            }
            else
            {
                if (DB.McDocument.ActiveDocument.Application.Language == LanguageType.Russian)
                {
                    MessageBox.Show("Необходимо заполнить все данные формы");
                }
                else
                {
                    MessageBox.Show("Incomplete data records must be completed");
                }
            }
        }
        private void RadioButton_1_Checked(object sender, RoutedEventArgs e)
        {
            formMin();
        }
        private void RadioButton_2_Checked(object sender, RoutedEventArgs e)
        {
            formMax();
        }
        private void Button_2_Click(object sender, RoutedEventArgs e)
        {
            // Passing an empty default path means the destination is the bare license file name,
            // resolved against the process's current directory. DialogResult is set only when the
            // copy succeeds.
            if (CopyFile(_title_plugin, _name_plugin, true, ""))
            {
                DialogResult = true;
            }
        }

        /// <summary>
        /// The expected file name is title, then "." plus name when name is non-empty, then ".lic";
        /// for title "Q" and name "Tools" that is "Q.Tools.lic". With the dialog, the source is the
        /// picked file; without it, the source is PathDefaultToLicense. The destination is
        /// PathDefaultToLicense joined to the file name by plain concatenation, so the folder path
        /// must end with a separator. Returns true only after the file is installed or is already
        /// in place.
        /// </summary>
        public static bool CopyFile(string title_plugin, string name_plugin, bool IsUseDialog, string PathDefaultToLicense)
        {
            string name_plugin_pref = "";
            if (name_plugin != "")
                name_plugin_pref = "." + name_plugin;
            string namef = title_plugin + name_plugin_pref + ".lic";

            string nameFileSource = "";
            bool result = true;


            if (IsUseDialog)
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog()
                {
                    Filter = title_plugin + name_plugin_pref + @" (*.lic)|" + namef,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
                };
                System.Windows.Forms.DialogResult dr = ofd.ShowDialog();

                // Only OK or Yes count as acceptance; cancelling leaves result false and the
                // method returns false at the end.
                result = dr == System.Windows.Forms.DialogResult.OK | dr == System.Windows.Forms.DialogResult.Yes;
                nameFileSource = ofd.FileName;
            }

            else
            {
                nameFileSource = PathDefaultToLicense;
            }


            // The source path must be non-empty and contain the expected file name; any other file
            // is rejected with false and nothing is shown.
            if (result)
            {
                // Получили кодовый ключ
                string kodKey = nameFileSource;

                // Проверка его на действительность 
                if (kodKey != "" & kodKey.Contains(namef))
                {
                    // Если да, получим каталоги папки приложения на данной рабочей станции
                    string nameFile_new = PathDefaultToLicense;

                    try
                    {
                        NLogU.SetLogger("API3=" + kodKey + ":::" + nameFile_new + namef);
                        // The copy is skipped when the chosen file is already at the destination.
                        // Otherwise overwrite is on, so an older license there is replaced.
                        if (kodKey != nameFile_new + namef)
                            File.Copy(kodKey, nameFile_new + namef, true);


                        return true;
                    }
                    catch (Exception aaa)
                    {
                        // Any failure to log or copy is shown with the destination folder in the
                        // user's language, and the method returns false.
                        if (DB.McDocument.ActiveDocument.Application.Language != LanguageType.Russian)
                        {
                            Windows.MsgBox(aaa.Message + "\n\rFailed to apply the specified key to the folder " + nameFile_new + "\n\r Contact your system administrator to change users' folders' permissions to write");
                        }
                        else
                        {
                            Windows.MsgBox(aaa.Message + "\n\rНе удалось установить указанный ключ в папку " + nameFile_new + "\n\r Обратитесь к администратору для настройки пользовательского доступа к папке на запись.");
                        }
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the physical address of the first adapter, in enumeration order, that reports a
        /// non-empty one. Later adapters are not read once a value is found, and the result is an
        /// empty string when none has one.
        /// </summary>
        public string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;
            foreach (NetworkInterface adapter in nics)
            {
                if (sMacAddress == String.Empty)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }
            return sMacAddress;
        }

        /// <summary>
        /// Shows the data-use notice only when the Revit UI is Russian; in other languages the
        /// button does nothing.
        /// </summary>
        private void Button_3_Click(object sender, RoutedEventArgs e)
        {
            if (DB.McDocument.ActiveDocument.Application.Language == LanguageType.Russian)
                Windows.MsgBox(@"Информация, указанная в данном пользовательском диалоге " +
                               "\rпозволяет идентифицировать уникальный номер лицензии" +
                               "\rданные пользователя, а также MAC-адрес и внешний IP-адрес" +
                               "\rДанная информация будет использована Quavevia только" +
                               "\rв рамках лицензионного соглашения.");
        }

        private void Button_4_Click(object sender, RoutedEventArgs e)
        {

        }
    }
    public static class OS
    {
        /// <summary>
        /// Compares the Revit user name, Environment.UserName and the third segment of the
        /// ApplicationData path, with case-sensitive string comparisons. Every branch returns
        /// Environment.UserName, or a value equal to it, except one: the Windows identity contains
        /// the Revit name but not the Windows name. Any exception falls back to
        /// Environment.UserName.
        /// </summary>
        public static string GetUserName()
        {
            try
            {
                string AppData = DB.McDocument.ActiveDocument.Application.Username;
                string WinUserName = Environment.UserName;
                // For a path like C:\Users\name\AppData\Roaming the split gives "C:", "Users",
                // "name", ..., so index 2 holds the profile folder name.
                List<string> App = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Split(Path.DirectorySeparatorChar).ToList();
                if (App.Count > 2)
                {
                    string AppUserName = App[2];
                    if (AppData == WinUserName & WinUserName == AppUserName)
                        return AppData;
                    return WinUserName;
                }
                if (AppData == WinUserName)
                {
                    return AppData;
                }

                string CurUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                if (CurUser.Contains(WinUserName))
                {
                    return WinUserName;
                }

                if (CurUser.Contains(AppData))
                {
                    return AppData;
                }
                return WinUserName;
            }
            catch
            {
                return Environment.UserName;
            }
        }
    }
}

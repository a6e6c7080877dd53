/*
 * Keeps one list of XCombobox objects for the whole process, created once per app domain. It also
 * defines a plain data object for one employee entry, whose static constructor checks the license
 * before the type can be used.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using Licensing2;

namespace Daltatia.Fo.Forms
{
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class Utils
    {
        static Utils()
        {
            // Runs once, before the first access to Utils, so the shared list is not null unless
            // code later assigns null to the public field.
            _lst_XComboBox = new List<Quavevia.Proc.XCombobox>();
        }

        public static List<Quavevia.Proc.XCombobox> _lst_XComboBox;

    }

    /// <summary>
    /// Модельное представление сотрудника
    /// </summary>
    [System.ComponentModel.LicenseProviderAttribute(typeof(ActivationLicenseProvider))]
    public class EmployeeViewModel
    {
        static EmployeeViewModel()
        {
            // A failed check throws LicenseException. Thrown from a static constructor, it arrives
            // as TypeInitializationException, and the type stays unusable for the rest of the app
            // domain.
            System.ComponentModel.LicenseManager.Validate(typeof(EmployeeViewModel));
        }

        /// <summary>
        /// Имя
        /// </summary>
        public string Name { set; get; }
        /// <summary>
        ///  Описание
        /// </summary>
        public string Summary { set; get; }
        /// <summary>
        /// Пареметр
        /// </summary>
        public string Param { set; get; }
        /// <summary>
        /// ТипВозврата
        /// </summary>
        public string ReturnType { set; get; }
        /// <summary>
        /// Значение
        /// </summary>
        public string Value { set; get; }
        /// <summary>
        /// ЦветФона
        /// </summary>
        public Brush BackColor { set; get; }
    }
}

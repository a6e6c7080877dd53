using System.Windows;
using Autodesk.Revit.UI;

namespace Quavevia.Revit.UI
{
    /// <summary>
    /// Holds only static members. The overloads differ by icon and by whether a title and expanded
    /// text are passed.
    /// </summary>
    public class Windows
    {
        /// <summary>
        /// Информационное окно
        /// </summary>
        /// <param name="title"></param>
        /// <param name="comments"></param>
        public static void Info(string title, string comments)
        {
            // Info uses the information icon, MsgBox no icon, and ErrorMsg the error icon. All of
            // them show only an OK button.
            TaskDialogs.Base(title, "", comments, "", TaskDialogIcon.TaskDialogIconInformation, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Информационное окно
        /// </summary>
        /// <param name="title"></param>
        /// <param name="comments"></param>
        /// <param name="expand"></param>
        public static void Info(string title, string comments, string expand)
        {
            TaskDialogs.Base(title, "", comments, expand, TaskDialogIcon.TaskDialogIconInformation, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Информационное окно
        /// </summary>
        /// <param name="comments"></param>
        public static void MsgBox(string comments)
        {
            // Every overload without a title passes this same fixed title, and ErrorMsg shares it.
            TaskDialogs.Base("\u1160", "", comments, "", TaskDialogIcon.TaskDialogIconNone, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Информационное окно
        /// </summary>
        /// <param name="comments"></param>
        /// <param name="expandedText"></param>
        public static void MsgBox(string comments, string expandedText)
        {
            TaskDialogs.Base("\u1160", "", comments, expandedText, TaskDialogIcon.TaskDialogIconNone, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Информационное окно
        /// </summary>
        /// <param name="title"></param>
        /// <param name="comments"></param>
        /// <param name="expand"></param>
        public static void MsgBox(string title, string comments, string expand)
        {
            // The empty second and last arguments are passed the same way in every overload.
            TaskDialogs.Base(title, "", comments, expand, TaskDialogIcon.TaskDialogIconNone, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Вывод ошибки
        /// </summary>
        /// <param name="msg"></param>
        public static void ErrorMsg(string msg)
        {
            // Same as ErrorMsg(msg, expandedText) with empty expanded text.
            ErrorMsg(msg, "");
        }

        /// <summary>
        /// Вывод ошибки
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="expandedText"></param>
        public static void ErrorMsg(string msg, string expandedText)
        {
            TaskDialogs.Base("\u1160", "", msg, expandedText, TaskDialogIcon.TaskDialogIconError, TaskDialogCommonButtons.Ok, "");
        }

        /// <summary>
        /// Вывод ошибки
        /// </summary>
        /// <param name="title"></param>
        /// <param name="comments"></param>
        /// <param name="expand"></param>
        public static void ErrorMsg(string title, string comments, string expand)
        {
            TaskDialogs.Base(title, "", comments, expand, TaskDialogIcon.TaskDialogIconError, TaskDialogCommonButtons.Ok, "");
        }

        public static void SetTheme(Window win)
        {
        }
    }
}

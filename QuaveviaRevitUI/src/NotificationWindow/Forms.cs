/*
 * Shows a timed corner notice in one of three colours, for a failure, a warning or a success, and
 * lets a click on it put a given text on the clipboard. Each public method builds its own
 * PopupNotifier and composes the body from the message, the text to copy and a localized hint. It
 * then styles and shows the notice. When there is text to copy, the click lambda stores that text
 * in a static field kept for its kind, and the matching private handler passes the field to
 * Clipboard.SetText. The three methods differ only in body colour and in which field and handler
 * they use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tulpep.NotificationWindow;

namespace Quavevia.Revit.UI.NotificationWindow
{
    public static class Forms
    {
        public static void Failed(string title, string content, string copyClipboard, Size size, bool visibleClipboard = true, int delay = 5000)
        {
            PopupNotifier popup = new PopupNotifier();

            string contentText = content;
            // With visibleClipboard true the body gets two more lines: for content "Save failed"
            // and copyClipboard "ID 42" it reads "Save failed", then "ID 42", then the hint. With
            // false only content is shown, but a click still copies copyClipboard.
            if (visibleClipboard)
            {
                string hint = DB.McLanguage.Get(Resources.Buttons.Нажмите_для_копирования);
                contentText = content + Environment.NewLine + copyClipboard + Environment.NewLine + hint;

            }
            popup.ContentText = contentText;

            // Clipboard.SetText throws on an empty string, so an empty copyClipboard attaches no
            // handler and a click on the notice does nothing.
            if (copyClipboard != "")
            {
                // This field is shared by every failure notice; the clicked notice puts its own
                // text there first, so an earlier notice still on screen copies its own text.
                popup.Click += (s, e) => { error_text = copyClipboard; Popup_Error_Click(s, e); };
            }
            popup.BodyColor = Color.FromArgb(191, 97, 97);//ошибка

            popup.TitleText = title;
            popup.TitleColor = Color.Black;
            popup.TitleFont = new Font("Arial", 12, FontStyle.Bold);

            // Delay is in milliseconds, so the default 5000 is five seconds.
            popup.Delay = delay;
            popup.Scroll = true;

            popup.Size = size;

            popup.TitlePadding = new Padding(5);
            popup.ContentPadding = new Padding(5);

            popup.ContentColor = Color.Black;
            popup.ContentFont = new Font("Arial", 10);

            popup.Popup();
        }

        /// <summary>
        /// Set by the clicked notice just before it is read.
        /// </summary>
        static string error_text = "";
        /// <summary>
        /// Reached only through the lambda in Failed, so error_text already holds the clicked
        /// notice's text, and it is never empty here because an empty text attaches no handler.
        /// </summary>
        private static void Popup_Error_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(error_text);
        }

        /// <summary>
        /// Same steps as Failed, but with a pale yellow body and warning_text as the slot the click
        /// fills.
        /// </summary>
        public static void Warning(string title, string content, string copyClipboard, Size size, bool visibleClipboard = true, int delay = 5000)
        {
            PopupNotifier popup = new PopupNotifier();

            string contentText = content;
            if (visibleClipboard)
            {
                string hint = DB.McLanguage.Get(Resources.Buttons.Нажмите_для_копирования);
                contentText = content + Environment.NewLine + copyClipboard + Environment.NewLine + hint;

            }
            popup.ContentText = contentText;

            if (copyClipboard != "")
            {
                // Same rule as error_text: the clicked warning notice copies its own text.
                popup.Click += (s, e) => { warning_text = copyClipboard; Popup_Warning_Click(s, e); };
            }
            popup.BodyColor = Color.FromArgb(224, 218, 173);//предупреждение

            popup.TitleText = title;
            popup.TitleColor = Color.Black;
            popup.TitleFont = new Font("Arial", 12, FontStyle.Bold);

            popup.Delay = delay;
            popup.Scroll = true;

            popup.Size = size;

            popup.TitlePadding = new Padding(5);
            popup.ContentPadding = new Padding(5);

            popup.ContentColor = Color.Black;
            popup.ContentFont = new Font("Arial", 10);

            popup.Popup();
        }
        /// <summary>
        /// Starts empty and is written only by a click on a warning notice that has text to copy.
        /// </summary>
        static string warning_text = "";

        private static void Popup_Warning_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(warning_text);
        }

        /// <summary>
        /// Same steps as Failed, but with a green body and succeeded_text as the slot the click
        /// fills.
        /// </summary>
        public static void Succeeded(string title, string content, string copyClipboard, Size size, bool visibleClipboard = true, int delay = 5000)
        {
            PopupNotifier popup = new PopupNotifier();

            string contentText = content;
            if (visibleClipboard)
            {
                string hint = DB.McLanguage.Get(Resources.Buttons.Нажмите_для_копирования);
                contentText = content + Environment.NewLine + copyClipboard + Environment.NewLine + hint;

            }
            popup.ContentText = contentText;

            if (copyClipboard != "")
            {
                // Same rule for success notices.
                popup.Click += (s, e) => { succeeded_text = copyClipboard; Popup_Succeeded_Click(s, e); };
            }
            popup.BodyColor = Color.FromArgb(108, 168, 102);//успех

            popup.TitleText = title;
            popup.TitleColor = Color.Black;
            popup.TitleFont = new Font("Arial", 12, FontStyle.Bold);

            popup.Delay = delay;
            popup.Scroll = true;

            popup.Size = size;

            popup.TitlePadding = new Padding(5);
            popup.ContentPadding = new Padding(5);

            popup.ContentColor = Color.Black;
            popup.ContentFont = new Font("Arial", 10);

            popup.Popup();
        }
        static string succeeded_text = "";
        private static void Popup_Succeeded_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(succeeded_text);
        }
    }
}

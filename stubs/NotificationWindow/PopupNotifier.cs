// Stand-in for Tulpep's PopupNotifier (not served): a borderless notice in the corner of the screen, closed after
// Delay milliseconds; a click on it raises Click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tulpep.NotificationWindow
{
    public class PopupNotifier
    {
        public event EventHandler Click;

        public string TitleText { get; set; }
        public Color TitleColor { get; set; }
        public Font TitleFont { get; set; }
        public Padding TitlePadding { get; set; }
        public string ContentText { get; set; }
        public Color ContentColor { get; set; }
        public Font ContentFont { get; set; }
        public Padding ContentPadding { get; set; }
        public Color BodyColor { get; set; }
        public Size Size { get; set; }
        public int Delay { get; set; }
        /// <summary>Slides the notice in; the stand-in shows it at once.</summary>
        public bool Scroll { get; set; }

        public void Popup()
        {
            var area = Screen.PrimaryScreen.WorkingArea;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, BackColor = BodyColor,
                StartPosition = FormStartPosition.Manual, Size = Size, Text = TitleText,
                Location = new Point(area.Right - Size.Width, area.Bottom - Size.Height)
            };
            var title = new Label { Text = TitleText, ForeColor = TitleColor, Font = TitleFont, Padding = TitlePadding, Dock = DockStyle.Top, AutoSize = true };
            var content = new Label { Text = ContentText, ForeColor = ContentColor, Font = ContentFont, Padding = ContentPadding, Dock = DockStyle.Fill };
            form.Controls.Add(content);
            form.Controls.Add(title);
            foreach (Control control in new Control[] { form, title, content })
                control.Click += (s, e) => Click?.Invoke(this, e);
            var timer = new Timer { Interval = Math.Max(1, Delay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.Show();
            timer.Start();
        }
    }
}

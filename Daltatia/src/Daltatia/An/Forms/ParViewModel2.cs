/*
 * Plain data holder that pairs a display name and a background brush with an arbitrary object.
 */
namespace Daltatia.An.Forms
{
    using System.Windows.Media;

    // ReSharper disable once UnusedAutoPropertyAccessor.Global
    public class ParViewModel2
    {
        public string Name { get; set; }

        public object Object { get; set; }

        public Brush BackColor { get; set; }
    }
}

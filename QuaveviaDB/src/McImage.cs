using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace Quavevia.Revit.DB
{
    public static class McImage
    {
        /// <summary>
        /// The image scaled to a square of the given size, as a WPF image for the ribbon.
        /// </summary>
        public static BitmapImage NewBitmapImage(Image img, int size)
        {
            using (var bmp = new Bitmap(img, size, size))
            using (var stream = new MemoryStream())
            {
                bmp.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                return image;
            }
        }

        public static BitmapImage NewBitmapImage(Icon icon, int size)
        {
            using (var bmp = new Icon(icon, size, size).ToBitmap())
            {
                return NewBitmapImage(bmp, size);
            }
        }
    }

    /// <summary>
    /// A ribbon button's icons, light and dark (B).
    /// </summary>
    public class McIconItem
    {
        public Icon Icon32 { get; set; }
        public Icon Icon16 { get; set; }
        public Icon Icon32B { get; set; }
        public Icon Icon16B { get; set; }
    }

    /// <summary>
    /// A ribbon button's bitmaps, light and dark (B).
    /// </summary>
    public class McBitmapItem
    {
        public Bitmap Bitmap32 { get; set; }
        public Bitmap Bitmap16 { get; set; }
        public Bitmap Bitmap32B { get; set; }
        public Bitmap Bitmap16B { get; set; }
    }
}

/*
 * Builds Revit PushButtonData for ribbon buttons, with one overload for each kind of image: a
 * System.Drawing Image or Icon, a WPF ImageSource, an McIconItem or McBitmapItem pair, or no image
 * at all. Every overload passes Pulldown as the button's name, then the text, assembly and command
 * class, and sets the tooltip. The two themed overloads also record the item in RibbonUITheme's
 * shared list. They pick dark or light images from the current Revit UI theme.
 */
using Autodesk.Revit.UI;
using Quavevia.Revit.DB;
using System;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Quavevia.Revit.UI
{
    public class RibbonItem
    {
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, Image img, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            // Null or empty text is replaced by a new GUID string so the button still has a label;
            // only this overload and the text-only one do this.
            if (text == "" || text == string.Empty || text == null) text = Guid.NewGuid().ToString();
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            if (img != null)
            {
                // McImage.NewBitmapImage is called with 32 for the large image and 16 for the
                // small one, both from the same source.
                pushb.LargeImage = McImage.NewBitmapImage(img, 32);
                pushb.Image = McImage.NewBitmapImage(img, 16);
            }

            pushb.ToolTip = ToolTip;
            // Only an exact empty string leaves the availability class unset; any other value,
            // null included, is assigned.
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, System.Windows.Media.ImageSource img, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            // Casting to object makes this a plain reference check that ignores any == operator
            // the type may define.
            if ((object)img != null)
            {
                // The same ImageSource serves both sizes unchanged.
                pushb.LargeImage = img;
                pushb.Image = img;
            }

            pushb.ToolTip = ToolTip;
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, Icon img, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            if (img != null)
            {
                pushb.LargeImage = McImage.NewBitmapImage(img, 32);
                pushb.Image = McImage.NewBitmapImage(img, 16);
            }

            pushb.ToolTip = ToolTip;
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, McIconItem img, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            if ((object)img != null)
            {
                // Each call adds a new entry keyed by Pulldown, and repeated ids are not checked.
                // The B-suffixed icons are used only when the current theme is Dark.
                RibbonUITheme._lst_ThemeItem.Add(new RibbonThemeItem(Pulldown, img));
                if (UIThemeManager.CurrentTheme == UITheme.Dark)
                {
                    pushb.LargeImage = McImage.NewBitmapImage(img.Icon32B, 32);
                    pushb.Image = McImage.NewBitmapImage(img.Icon16B, 16);
                }
                else
                {
                    pushb.LargeImage = McImage.NewBitmapImage(img.Icon32, 32);
                    pushb.Image = McImage.NewBitmapImage(img.Icon16, 16);
                }
            }
            pushb.ToolTip = ToolTip;
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
        /// <summary>
        /// Copies a GDI+ bitmap into a WPF BitmapSource by way of an HBITMAP. An empty rectangle
        /// and empty size options keep the whole image at its own size.
        /// </summary>
        private static BitmapSource ConvertBitmapToBitmapSource(System.Drawing.Bitmap bmp)
        {
            IntPtr hBitmap = bmp.GetHbitmap();
            BitmapSource bitmapSoure =
          System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
            hBitmap,
            IntPtr.Zero,
            System.Windows.Int32Rect.Empty,
            BitmapSizeOptions.FromEmptyOptions());
            // The copy is made; the GDI handle is freed.
            DeleteObject(hBitmap);
            return bitmapSoure;
        }
        /// <summary>
        /// Win32 call that releases a GDI object handle such as the one GetHbitmap returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, McBitmapItem img, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            if ((object)img != null)
            {
                RibbonUITheme._lst_ThemeItem.Add(new RibbonThemeItem(Pulldown, img));
                if (UIThemeManager.CurrentTheme == UITheme.Dark)
                {
                    // The large image keeps the bitmap's own size through the direct conversion,
                    // while the small one goes through McImage with 16.
                    pushb.LargeImage = ConvertBitmapToBitmapSource(img.Bitmap32B);
                    pushb.Image = McImage.NewBitmapImage(img.Bitmap16B, 16);
                }
                else
                {
                    pushb.LargeImage = ConvertBitmapToBitmapSource(img.Bitmap32);
                    pushb.Image = McImage.NewBitmapImage(img.Bitmap16, 16);
                }
            }
            pushb.ToolTip = ToolTip;
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
        /// <summary>
        /// Text-only button: no image is set.
        /// </summary>
        public static PushButtonData AddPushButtonData(string Pulldown, string text, string classname, String ToolTip, string AvailabilityClassName, string AssemblyName)
        {
            if (text == "" || text == string.Empty || text == null) text = Guid.NewGuid().ToString();
            PushButtonData pushb = new PushButtonData(Pulldown, text, AssemblyName, classname);

            pushb.ToolTip = ToolTip;
            if (AvailabilityClassName != "")
            {
                pushb.AvailabilityClassName = AvailabilityClassName;
            }
            return pushb;
        }
    }
}

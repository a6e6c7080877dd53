/*
 * Keeps one process-wide list of themed ribbon entries. RibbonItem adds one RibbonThemeItem per
 * themed button, holding its Pulldown id and either its McIconItem or its McBitmapItem. The other
 * property stays null.
 */
using Autodesk.Revit.UI;
using Quavevia.Revit.DB;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Interop;
using WF = System.Windows.Forms;

namespace Quavevia.Revit.UI
{
    public static class RibbonUITheme
    {
        public static List<RibbonThemeItem> _lst_ThemeItem = new List<RibbonThemeItem>();
    }
    public class RibbonThemeItem
    {
        public string Id { get; }
        public McIconItem Icon { get; }
        public McBitmapItem Bitmap { get; }
        public RibbonThemeItem(string id, McIconItem item)
        {
            this.Id = id;
            this.Icon = item;
        }
        public RibbonThemeItem(string id, McBitmapItem item)
        {
            this.Id = id;
            this.Bitmap = item;
        }
    }
}

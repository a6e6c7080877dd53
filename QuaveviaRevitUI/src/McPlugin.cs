/*
 * Holds one plugin's name, description, vendor and ribbon panels. Each constructor drops null
 * entries from the given panel list and hides the remaining panels. They stay hidden until
 * McPlugins.ActivePanelsShow shows the ones that belong to the chosen plugin.
 */
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Revit.UI
{
    /// <summary>
    /// plugin class
    /// </summary>
    public class McPlugin
    {
        /// <summary>
        /// plugin name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// button description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// button control
        /// </summary>
        public PushButton Plugin { get; set; }

        /// <summary>
        /// list of plugin panels
        /// </summary>
        public List<RibbonPanel> Panels { get; set; }

        public string ApplicationTags { get; set; }

        public string Vendor { get; set; }

        public McPlugin(string name, string _Description, List<RibbonPanel> panels)
        {
            Name = name;
            // Filtering here lets the visibility loops run over Panels without null checks.
            Panels = panels.Where(x => x != null).ToList();

            foreach (RibbonPanel panel in Panels)
            {
                panel.Visible = false;
            }


            Description = _Description;
            // This overload takes no vendor argument, so Vendor becomes an empty string rather
            // than null.
            Vendor = "";

        }

        public McPlugin(string name, string _Description, string vendor, List<RibbonPanel> panels)
        {
            Name = name;
            Panels = panels.Where(x => x != null).ToList();


            foreach (RibbonPanel panel in Panels)
            {
                panel.Visible = false;
            }

            Description = _Description;
            Vendor = vendor;
        }

    }
}

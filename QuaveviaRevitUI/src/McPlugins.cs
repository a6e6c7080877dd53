using System.Collections.Generic;

namespace Quavevia.Revit.UI
{
    /// <summary>
    /// plugins collector class
    /// </summary>
    public class McPlugins
    {
        /// <summary>
        /// One static list shared by all callers; Get returns this live list, not a copy.
        /// </summary>
        private static List<McPlugin> lst_McPlugin = new List<McPlugin>();

        public static string Plugin_ID = "";

        /// <summary>
        /// gets list of plugins
        /// </summary>
        /// <returns></returns>
        public static List<McPlugin> Get()
        {
            return lst_McPlugin;
        }

        /// <summary>
        /// plugins plus 
        /// </summary>
        /// <param name="plugin"></param>
        public static void Add(McPlugin plugin)
        {
            lst_McPlugin.Add(plugin);
        }

        /// <summary>
        /// plugins list clear
        /// </summary>
        public static void Clear()
        {
            lst_McPlugin.Clear();
        }

        /// <summary>
        /// gets index active plugin 
        /// </summary>
        /// <param name="index"></param>
        /// <returns>null if plugin was not find</returns>
        public static McPlugin GetActivePlugin(int index)
        {
            // Only -1 and indexes past the end yield null.
            if (index != -1 && lst_McPlugin.Count > index)
            {
                return lst_McPlugin[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// shows active plugins and hides other
        /// </summary>
        /// <param name="index">active plugin</param>
        public static void ActivePanelsShow(int index)
        {
            McPlugin activePlugin = McPlugins.GetActivePlugin(index);

            // Hides every plugin's panels before showing the active ones, so a panel shared with
            // the active plugin ends up visible.
            foreach (var plugin in McPlugins.lst_McPlugin)
            {
                foreach (var panel in plugin.Panels)
                {
                    // Sets Visible only when it changes.
                    if (panel.Visible == true)
                    {
                        panel.Visible = false;
                    }
                }
            }

            // With no active plugin, every panel stays hidden.
            if (activePlugin != null)
            {
                foreach (var panel in activePlugin.Panels)
                {
                    if (panel.Visible == false)
                    {
                        panel.Visible = true;
                    }
                }
            }

        }

        /// <summary>
        /// uses as button command
        /// </summary>
        /// <param name="index"></param>
        public static void Load_Plugin_By_Index(int index)
        {
            // The index is the plugin's position in the order of Add calls.
            McPlugins.ActivePanelsShow(index);
        }

    }
}

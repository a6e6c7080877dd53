namespace Daltatia.CC.Containers
{
    /// <summary>
    /// The plug-in's identity. It is read only past a licence check, so nothing fills it.
    /// </summary>
    internal class AdapterImporter
    {
        internal static string PluginID;

        internal static string PluginTitle;
    }
}

namespace RibbonSetup;

/// <summary>
/// Stands for the plug-in's hidden resources; it decodes nothing and holds no title.
/// </summary>
internal class PluginResources
{
	internal static string PluginTitle;
}

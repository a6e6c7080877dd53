/*
 * Creates the add-in's ribbon buttons once and keeps each in a public static object field, so
 * other code can reach them without an instance. The first button comes from McLanguage, labelled
 * with the localized plugin title; ButtonFactory builds each of the rest, one call per field.
 */
using Quavevia.Revit.DB;
using System.Runtime.CompilerServices;
namespace RibbonSetup;

internal class RibbonItems
{
	public static object RibbonButton;

	public static object SettingsButton;

	public static object HelpButton;

	public static object ExportButton;

	public static object ImportButton;

	public static object ViewButton;

	public static object PanelButton;

	public static object ToolButton;

	public static object SplitButton;

	public static object PushButton;

	public static object PulldownButton;

	public static object StackButton;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public RibbonItems()
	{
	}

	/// <summary>
	/// The runtime runs this before the first access to any static field, so all twelve buttons
	/// exist together on first use.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static RibbonItems()
	{
		// The plugin title resource goes through McLanguage.Get first, and that result becomes the
		// environment button's label.
		RibbonButton = McLanguage.GetEnvironmentButton(McLanguage.Get(PluginResources.PluginTitle));
		SettingsButton = ButtonFactory.CreateSettingsButton();
		HelpButton = ButtonFactory.CreateHelpButton();
		ExportButton = ButtonFactory.CreateExportButton();
		ImportButton = ButtonFactory.CreateImportButton();
		ViewButton = ButtonFactory.CreateViewButton();
		PanelButton = ButtonFactory.CreatePanelButton();
		ToolButton = ButtonFactory.CreateToolButton();
		SplitButton = ButtonFactory.CreateSplitButton();
		PushButton = ButtonFactory.CreatePushButton();
		PulldownButton = ButtonFactory.CreatePulldownButton();
		StackButton = ButtonFactory.CreateStackButton();
	}
}

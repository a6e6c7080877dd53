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
	/// Builds every ribbon button once, on the first touch of RibbonItems. If any factory call
	/// throws, the type fails to initialise and every later use throws TypeInitializationException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static RibbonItems()
	{
		// The main button is built from the plugin title looked up through McLanguage, not from a
		// fixed string.
		RibbonButton = McLanguage.GetEnvironmentButton(McLanguage.Get(L2pu7PTMxk4tidW7gH.PluginResources.PluginTitle));
		SettingsButton = cYDpZBbJHe841FxYaAX.ButtonFactory.udlXxLZRtE();
		HelpButton = cYDpZBbJHe841FxYaAX.ButtonFactory.Nw6Xd4Tl82();
		ExportButton = cYDpZBbJHe841FxYaAX.ButtonFactory.X4JXHM5xGJ();
		ImportButton = cYDpZBbJHe841FxYaAX.ButtonFactory.r1GXYV2PLu();
		ViewButton = cYDpZBbJHe841FxYaAX.ButtonFactory.Wc8XviWMMo();
		PanelButton = cYDpZBbJHe841FxYaAX.ButtonFactory.i2hXPdlNtb();
		ToolButton = cYDpZBbJHe841FxYaAX.ButtonFactory.R6rXram1DO();
		SplitButton = cYDpZBbJHe841FxYaAX.ButtonFactory.rcMXppevIQ();
		PushButton = cYDpZBbJHe841FxYaAX.ButtonFactory.LyXXtsOq3A();
		PulldownButton = cYDpZBbJHe841FxYaAX.ButtonFactory.gxtXuLolXp();
		StackButton = cYDpZBbJHe841FxYaAX.ButtonFactory.KOJXGakvkb();
	}
}

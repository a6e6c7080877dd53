using System.Runtime.CompilerServices;
namespace RibbonSetup;

/// <summary>
/// Stands for the hidden factory of the ribbon buttons; it decodes nothing and builds no button.
/// </summary>
internal class ButtonFactory
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateSettingsButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateHelpButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateExportButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateImportButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateViewButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreatePanelButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateToolButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateSplitButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreatePushButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreatePulldownButton()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CreateStackButton()
	{
		return null;
	}
}

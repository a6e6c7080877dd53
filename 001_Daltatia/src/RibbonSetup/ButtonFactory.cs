using System.Runtime.CompilerServices;
namespace cYDpZBbJHe841FxYaAX;

/// <summary>
/// Stands for the hidden factory of the ribbon buttons; it decodes nothing and builds no button.
/// </summary>
internal class ButtonFactory
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object udlXxLZRtE()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Nw6Xd4Tl82()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object X4JXHM5xGJ()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object r1GXYV2PLu()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Wc8XviWMMo()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object i2hXPdlNtb()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object R6rXram1DO()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object rcMXppevIQ()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object LyXXtsOq3A()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object gxtXuLolXp()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object KOJXGakvkb()
	{
		return null;
	}
}

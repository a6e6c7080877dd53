/// <summary>
/// License helper whose two static checks both return true without inspecting any state.
/// </summary>
internal class ILLicenseModule
{
	public ILLicenseModule()
	{
	}

	internal static bool IsLicenseValid()
	{
		return true;
	}

	internal static bool IsEvaluationMode()
	{
		return true;
	}
}

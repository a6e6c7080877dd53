namespace Daltatia.An
{
    /// <summary>
    /// A ribbon button of an add-in; kept only past a licence check.
    /// </summary>
    internal class Mc_RibbonButtonAddin
    {
    }
}

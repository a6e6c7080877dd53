namespace Daltatia.Startup
{
    /// <summary>
    /// An entry of the add-in list; kept only past a licence check.
    /// </summary>
    internal class SelectorItem
    {
    }
}

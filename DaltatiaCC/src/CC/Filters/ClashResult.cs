namespace Daltatia.CC.Filters
{
    /// <summary>
    /// The result of a clash, as a Listener may hold it.
    /// </summary>
    internal class ClashResult
    {
    }
}

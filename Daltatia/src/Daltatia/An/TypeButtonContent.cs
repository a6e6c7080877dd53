namespace Daltatia.An
{
    /// <summary>
    /// What a ribbon button holds; kept only past a licence check.
    /// </summary>
    internal class TypeButtonContent
    {
    }
}

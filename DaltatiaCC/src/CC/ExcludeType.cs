namespace Daltatia.CC
{
    internal enum ExcludeType
    {
    }
}

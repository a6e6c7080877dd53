namespace Daltatia.Producers
{
    internal class DicInvocation
    {
        internal class RulesInvocation
        {
        }
    }
}

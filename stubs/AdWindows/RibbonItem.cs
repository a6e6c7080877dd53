// Stand-in for the host's own ribbon item (AdWindows), as 002 names it.
namespace Autodesk.Windows
{
    public class RibbonItem
    {
    }
}

// Stand-in for the host's own ribbon item (AdWindows), as DaltatiaCC names it.
namespace Autodesk.Windows
{
    public class RibbonItem
    {
    }
}

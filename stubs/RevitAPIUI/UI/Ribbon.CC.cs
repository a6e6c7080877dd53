// Stand-in for the host's ribbon items (RevitAPIUI) that DaltatiaCC keeps.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonItem
    {
    }

    public class SplitButton : RibbonItem
    {
    }
}

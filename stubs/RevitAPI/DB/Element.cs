// Stand-in for the host's Element and Category (RevitAPI).
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
    }

    public class Category
    {
        public string Name { get; set; }
    }
}

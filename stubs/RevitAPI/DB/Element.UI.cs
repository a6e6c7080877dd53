// Stand-in for the host's Element (RevitAPI): its document, level and whether it is still in its model.
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Document Document { get; internal set; }
        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;

        /// <summary>False once the element is deleted from its document.</summary>
        public bool IsValidObject => Document == null || Document.GetElement(Id) == this;
    }

    public partial class ElementId
    {
        public static ElementId InvalidElementId { get; } = new ElementId(-1);
    }

    public partial class Category
    {
        /// <summary>The category as the model file names it.</summary>
        public static Category GetCategory(Document document, BuiltInCategory categoryId) =>
            new Category { Id = new ElementId((int)categoryId), Name = categoryId.ToString() };
    }

    public partial class Level : Element
    {
    }

    public class SpatialElement : Element
    {
        public double Area => LookupParameter("Area")?.AsDouble() ?? 0;
    }
}

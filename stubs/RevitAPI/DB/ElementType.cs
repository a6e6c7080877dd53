// Stand-in for the host's ElementType (RevitAPI): a type that instances are made from.
namespace Autodesk.Revit.DB
{
    public partial class ElementType : Element
    {
    }
}

// Stand-in for the host's parameter Definition (RevitAPI): the name a parameter goes by.
namespace Autodesk.Revit.DB
{
    public partial class Definition
    {
        public string Name { get; set; }
    }
}

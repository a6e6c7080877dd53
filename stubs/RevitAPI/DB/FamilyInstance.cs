// Stand-in for the host's FamilyInstance (RevitAPI): a placed family, such as a generic model.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        /// <summary>The element this instance is placed on, deleted with it; a host comes before it in the model file.</summary>
        public Element Host { get; internal set; }
    }
}

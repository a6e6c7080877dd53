// Stand-in for the host's geometry kernel (RevitAPI): plain shapes computed from their input.
namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
    }

    public partial class Line : Curve
    {
    }

    public partial class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; private set; }
        public ElementId LinkedElementId { get; private set; } = ElementId.InvalidElementId;
        public XYZ GlobalPoint { get; set; }

        /// <summary>A reference to this element of a linked model, through the link instance that places it in the host.</summary>
        public Reference CreateLinkReference(RevitLinkInstance linkInstance)
        {
            return new Reference(linkInstance) { LinkedElementId = ElementId, GlobalPoint = GlobalPoint };
        }
    }
}

// Stand-in for the host's geometry members (RevitAPI) that DaltatiaCC calls: a solid's volume, the detail
// level geometry is read at.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Solid
    {
        /// <summary>
        /// The volume closed by the planar faces, each with its outward normal.
        /// </summary>
        public double Volume => Faces.OfType<PlanarFace>()
            .Sum(f => (f.Origin.X * f.FaceNormal.X + f.Origin.Y * f.FaceNormal.Y + f.Origin.Z * f.FaceNormal.Z) * f.Area) / 3;
    }

    public partial class Options
    {
        public ViewDetailLevel DetailLevel { get; set; }
    }

    public enum ViewDetailLevel { Fine }
}

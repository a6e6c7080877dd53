using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxXYZ
    {
        public static Plane GetPlaneByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }
    }

    public static partial class McxFace
    {
        public static XYZ Normal(PlanarFace face)
        {
            return face.FaceNormal;
        }

        /// <summary>
        /// A slab of the given thickness on the face, on the side its normal points to.
        /// </summary>
        public static Solid ToSolid(this Face face, double thickness)
        {
            return GeometryCreationUtilities.CreateExtrusionGeometry(face.GetEdgesAsCurveLoops(), face.CurveloopBase().GetPlane().Normal, thickness);
        }
    }

    public static partial class McxSolid
    {
        public static Solid Transform(Solid solid, Transform transform)
        {
            return SolidUtils.CreateTransformed(solid, transform);
        }

        public static List<Face> GetFaces(Solid solid)
        {
            return solid.Faces.ToList();
        }
    }
}

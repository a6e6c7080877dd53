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
        /// A slab of the given thickness on a planar face: the face and its copy moved along the normal.
        /// </summary>
        public static Solid ToSolid(this Face face, double thickness)
        {
            var planar = (PlanarFace)face;
            var n = planar.FaceNormal;
            var o = planar.Origin;
            var top = new PlanarFace(new XYZ(o.X + n.X * thickness, o.Y + n.Y * thickness, o.Z + n.Z * thickness), n, planar.Area);
            return new Solid(new List<Face> { planar, top });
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

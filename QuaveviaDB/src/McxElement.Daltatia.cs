using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public static partial class McxElement
    {
        /// <summary>
        /// The solids of the element's geometry as one solid.
        /// </summary>
        public static Solid ConvertToSolid(this Element el)
        {
            return new Solid(el.get_Geometry(new Options()).OfType<Solid>().SelectMany(x => x.Faces));
        }

        /// <summary>
        /// The display text of the element's parameter of that name; null when it has none.
        /// </summary>
        public static string GetParameterValue(this Element el, string name)
        {
            return el.LookupParameter(name)?.AsValueString();
        }
    }
}

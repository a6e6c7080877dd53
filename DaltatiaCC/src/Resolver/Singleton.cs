using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Daltatia.Resolver
{
    /// <summary>
    /// What the resolvers share: how the solids of an element are found, and the settings that
    /// decide how solids are compared.
    /// </summary>
    internal static class Singleton
    {
        internal static readonly ManagerBridge m_ManagerBridge = new ManagerBridge();

        internal static class Comparer
        {
            /// <summary>
            /// The solids of the element's geometry.
            /// </summary>
            internal static IList<Solid> Calculate(object e)
            {
                return ((Element)e).get_Geometry(new Options()).OfType<Solid>().ToList();
            }
        }

        internal class ManagerBridge
        {
            public bool CONNECTION;

            public bool TAGFAMILY;

            public bool TAGTYPE;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    public partial class McElement
    {
        /// <summary>
        /// The parameters that hold a number.
        /// </summary>
        public IEnumerable<Parameter> NumericalParameters => Element.GetOrderedParameters()
            .Where(x => x.StorageType == StorageType.Double || x.StorageType == StorageType.Integer);

        /// <summary>
        /// The parameters that hold a length, a real number.
        /// </summary>
        public IEnumerable<Parameter> LengthParameters => Element.GetOrderedParameters().Where(x => x.StorageType == StorageType.Double);
    }
}

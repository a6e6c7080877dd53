using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

using System.Linq;
using System.Windows;

namespace Quavevia.Proc
{
    public class SmartFilterUtils
    {

        public static IEnumerable<ParameterFilterElement> GetFilters(Document doc)
        {

            // Add-in filters are recognised only by the case-sensitive "quavevia_" name prefix.
            return McxParameterFilterElement.GetParameterFilterElements(doc)
                .Where(x => x.Name.StartsWith("quavevia_")).ToList();
        }


    }
}

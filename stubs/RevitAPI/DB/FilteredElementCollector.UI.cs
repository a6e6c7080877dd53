// Stand-in for the host's FilteredElementCollector (RevitAPI): the category filter and the list the selection dialogs ask for.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector
    {
        public FilteredElementCollector WherePasses(ElementMulticategoryFilter filter) => Where(filter.PassesFilter);

        public IList<Element> ToElements() => this.ToList();
    }
}

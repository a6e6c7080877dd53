// Stand-in for the host's FilteredElementCollector (RevitAPI): the elements of a document, narrowed by each filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        IEnumerable<Element> elements;

        public FilteredElementCollector(Document document)
        {
            elements = (document ?? throw new ArgumentNullException(nameof(document))).Elements.ToList();
        }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector OfCategory(BuiltInCategory category) =>
            Where(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);

        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));

        FilteredElementCollector Where(Func<Element, bool> filter)
        {
            elements = elements.Where(filter);
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

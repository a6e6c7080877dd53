// Stand-in for the host's category filters (RevitAPI): ElementMulticategoryFilter and the view filters a model holds.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementMulticategoryFilter
    {
        private readonly List<int> categoryIds;

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) { categoryIds = categories.Select(c => (int)c).ToList(); }

        public bool PassesFilter(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id.IntegerValue);
    }

    /// <summary>A view filter of the model: its name and the categories it applies to.</summary>
    public class ParameterFilterElement : Element
    {
        internal List<ElementId> Categories = new List<ElementId>();

        public ICollection<ElementId> GetCategories() => Categories.ToList();
    }

    public class TransactionGroup : System.IDisposable
    {
        private readonly Document document;
        private List<Element> saved;

        public TransactionGroup(Document document, string name) { this.document = document; }

        public void Start() { saved = document.Elements.ToList(); }

        /// <summary>Puts back the elements as they stood when the group started.</summary>
        public void RollBack()
        {
            document.Elements.Clear();
            document.Elements.AddRange(saved);
            saved = null;
        }

        public void Dispose() { if (saved != null) RollBack(); }
    }
}

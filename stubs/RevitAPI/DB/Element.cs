// Stand-in for the host's Element and Category (RevitAPI).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal List<Parameter> Parameters = new List<Parameter>();

        public ElementId Id { get; internal set; }
        public string Name { get; set; }
        public Category Category { get; internal set; }

        public IList<Parameter> GetOrderedParameters() => Parameters;

        public Parameter LookupParameter(string name) => Parameters.FirstOrDefault(p => p.Definition.Name == name);
    }

    public partial class Category
    {
        public ElementId Id { get; set; }
        public string Name { get; set; }
    }
}

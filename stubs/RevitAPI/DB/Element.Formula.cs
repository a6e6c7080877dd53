// Stand-in for the host's Element (RevitAPI): the elements that go with an element, as the formula engine (QuaveviaProc) asks.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        /// <summary>The elements deleted with this one: those on it as their level and those hosted by it.</summary>
        public IList<ElementId> GetDependentElements(ElementFilter filter) =>
            Document.Elements.Where(e => e.LevelId.Equals(Id) || (e as FamilyInstance)?.Host == this).Select(e => e.Id).ToList();
    }

    public abstract class ElementFilter
    {
    }

    public partial class Level
    {
        /// <summary>The height of the level, its "Elevation" parameter in the model file.</summary>
        public double Elevation => LookupParameter("Elevation")?.AsDouble() ?? 0;
    }
}

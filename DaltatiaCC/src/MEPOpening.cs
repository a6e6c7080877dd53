/*
 * Wraps a Revit element as an opening, converting it to a Solid once at construction, and keeps an
 * initially empty list of McElement objects.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;
using Daltatia.Instances;

public class MEPOpening
{
    /// <summary>
    /// The field is readonly, but Elements exposes the same list, so callers can change its
    /// contents.
    /// </summary>
    private readonly List<McElement> _Elements = new List<McElement>();
    private readonly Element _Opening;
    private readonly Solid _Solid;
    public List<McElement> Elements => _Elements;
    public Element Opening => _Opening;
    public Solid Solid => _Solid;
    public MEPOpening(Element opening)
    {
        _Opening = opening;
        // Computed only here, so Solid keeps this result even if the element changes later.
        _Solid = opening.ConvertToSolid();
    }

    /// <summary>
    /// Returns true for every element, whatever it is given.
    /// </summary>
    private bool AcceptElement(McElement e)
    {
        return true;
    }
}

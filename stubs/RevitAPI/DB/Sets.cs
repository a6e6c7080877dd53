// Stand-in for the host's element and category sets (RevitAPI), handed to commands and availability checks.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : List<Element> { }

    public partial class CategorySet : List<Category> { }
}

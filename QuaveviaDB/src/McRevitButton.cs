using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A category button of the host, as the category pickers show it.
    /// </summary>
    public partial class McRevitButton
    {
        public McRevitButton(BuiltInCategory bic)
        {
            BuiltInCategory = bic;
        }

        public BuiltInCategory BuiltInCategory { get; }

        public string Name => McxCategory.ToCategory(BuiltInCategory).Name;

        /// <summary>
        /// A button for each category.
        /// </summary>
        public static List<McRevitButton> GetButtons()
        {
            return Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>()
                .Where(x => x != BuiltInCategory.INVALID).Select(x => new McRevitButton(x)).ToList();
        }
    }
}

/*
 * Shows the CategoryOfRevitButtons dialog for picking Revit categories. The BuiltInCategory
 * overload maps categories to McRevitButton objects, including the preselected ones, calls the
 * button overload and maps the picked buttons back. An empty pick or a cancel returns the original
 * selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;

using Quavevia.Revit.DB;

namespace Quavevia.Revit.UI.Forms
{
    public static class SelectCategories
    {
        /// <summary>
        /// Пользовательский диалог отбора категорий Revit
        /// Исходный список : список BuiltInCategory
        /// </summary>
        public static List<BuiltInCategory> Show(List<BuiltInCategory> bics, bool IsMultiSelect, double width, double height, List<BuiltInCategory> lst_selectedbic)
        {
            List<McRevitButton> lst = new List<McRevitButton>();
            // Keeps only buttons whose category is in bics; a button that throws while being
            // checked is skipped.
            foreach (McRevitButton button in McRevitButton.GetButtons().ToList())
            {
                try
                {
                    if (bics.Contains(button.BuiltInCategory))
                        lst.Add(button);
                }
                catch { }
            }
            lst = lst.Where(x => x != null).ToList();

            List<McRevitButton> lst_selectedcat = new List<McRevitButton>();
            foreach (BuiltInCategory cat in lst_selectedbic)
            {
                try
                {
                    // Preselects the first button of each category. Categories with no matching
                    // button make First throw and are skipped.
                    lst_selectedcat.Add(lst.Where(x => x.BuiltInCategory == cat).First());
                }
                catch { }
            }

            List<McRevitButton> result = Show(lst, IsMultiSelect, width, height, lst_selectedcat);
            // An empty result, from cancel or from an empty selection, returns lst_selectedbic
            // unchanged, so the caller cannot tell a cancel from confirming the same selection.
            if (result.Count > 0)
            {
                return result.Select(x => x.BuiltInCategory).ToList();
            }
            return lst_selectedbic;
        }
        /// <summary>
        /// Пользовательский диалог отбора категорий Revit
        /// Исходный список : список McRevitButton
        /// </summary>
        public static List<McRevitButton> Show(List<McRevitButton> categories, bool IsMultiSelect, double width, double height, List<McRevitButton> selected)
        {
            // Returns the dialog's lst_selected only when ShowDialog returns true; otherwise an
            // empty list.
            CategoryOfRevitButtons cor = new CategoryOfRevitButtons(categories, width, height, IsMultiSelect, selected);
            if (cor.ShowDialog() == true)
            {
                return cor.lst_selected;
            }
            return new List<McRevitButton>();
        }
    }
}

/*
 * Wraps the Revit TaskDialog in static helpers. Some ask a simple question; others let the user
 * choose how elements are picked and then gather those elements. The selection helpers share one
 * pattern: build a dialog with localized command links, show it, and branch on the clicked link.
 * The chosen link decides whether elements come from the whole document, an interactive pick,
 * chosen levels or a Revit parameter filter. Each branch passes its list through one of the
 * private IsValid overloads before returning it. The general Base builders turn caller strings or
 * ButtonUtil lists into command links, and GetResultDialog maps Revit's answers onto the local
 * Result enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI.Forms;

namespace Quavevia.Revit.UI;

/// <summary>
/// Every member is static, so each call builds its dialog fresh and no state is carried from one
/// call to the next.
/// </summary>
public static class TaskDialogs
{
    /// <summary>
    /// Returns true only when the Yes button is pressed; No, closing the window or any other result
    /// gives false.
    /// </summary>
    public static bool YesNo(string strTitle, string MainInstruction, string MainContent)
    {
        // TitleAutoPrefix is turned off so the caption is exactly strTitle, with nothing added in
        // front of it.
        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent,
            CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No
        };

        var taskDialogResult = taskDialog.Show();
        if (taskDialogResult == TaskDialogResult.Yes)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds a dialog from plain strings, where an empty string means the part is left out. It
    /// reports the outcome as text: the TaskDialogResult name, then "_Verification" and/or
    /// "_ExtraCheckBox" when those boxes were ticked. Pressing Yes with the verification box ticked
    /// returns "Yes_Verification".
    /// </summary>
    public static string Base(string Title, string MainInstruction, string MainContent,
        string Content1, string supContent1, string Content2, string supContent2, string Content3, string supContent3,
        string Content4, string supContent4, string ExpandedContent, string ExtraCheckBoxText, string VerificationText,
        string FooterText, string
            Buttons_No_None_Ok_Cancel_Yes_Close_Retry,
        TaskDialogIcon icon)
    {
        // MainInstruction and MainContent are always assigned here, even when empty, unlike the
        // later Base overloads, which skip empty strings.
        var taskDialog = new TaskDialog(Title)
        {
            Title = Title,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };

        // Each of the four command links is added only when its caption is non-empty, and the
        // matching supContent string becomes its supporting text. Skipping link 2 still leaves
        // links 1, 3 and 4 under their own fixed ids, so the returned name stays tied to the
        // position the caller filled.
        if (Content1 != "")
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, Content1, supContent1);
        }

        if (Content2 != "")
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, Content2, supContent2);
        }

        if (Content3 != "")
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, Content3, supContent3);
        }

        if (Content4 != "")
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink4, Content4, supContent4);
        }

        if (ExpandedContent != "")
        {
            taskDialog.ExpandedContent = ExpandedContent;
        }

        if (FooterText != "")
        {
            taskDialog.FooterText = FooterText;
        }

        // The extra check box takes precedence. VerificationText is applied only when
        // ExtraCheckBoxText is empty, so this method never sets both. A failure while setting the
        // extra check box is swallowed, and the dialog is shown without it.
        if (ExtraCheckBoxText != "")
        {
            try
            {
                taskDialog.ExtraCheckBoxText = ExtraCheckBoxText;
            }
            catch
            {
            }
        }
        else if (VerificationText != "")
        {
            taskDialog.VerificationText = VerificationText;
        }

        try
        {
            // The button string separates names with underscores, which become the comma-separated
            // form Enum.Parse accepts for flag combinations: "Ok_Cancel" turns into "Ok, Cancel"
            // and yields both buttons. An unknown name throws, the exception is caught, and the
            // dialog keeps its default buttons.
            var taskDialogCommonButtons = (TaskDialogCommonButtons)Enum.Parse(typeof(TaskDialogCommonButtons),
                Buttons_No_None_Ok_Cancel_Yes_Close_Retry.Replace("_", ", ")
            );

            taskDialog.CommonButtons = taskDialogCommonButtons;
        }
        catch
        {
        }

        try
        {
            // Setting the icon is guarded so that an icon value the dialog rejects does not stop
            // it from being shown.
            taskDialog.MainIcon = icon;
        }
        catch
        {
        }

        // Show blocks until the user answers; the check box states read below are only meaningful
        // after it returns.
        var result = taskDialog.Show();

        var ExtraCheckBox = "";

        try
        {
            // Any exception while reading the verification state is treated as unchecked, so that
            // suffix is simply left off.
            if (taskDialog.WasVerificationChecked())
            {
                ExtraCheckBox = "_Verification";
            }
        }
        catch (Exception)
        {
            ExtraCheckBox = "";
        }

        var ExtraCheckBoxChecked = "";

        try
        {
            if (taskDialog.WasExtraCheckBoxChecked())
            {
                ExtraCheckBoxChecked = "_ExtraCheckBox";
            }
        }
        catch (Exception)
        {
            ExtraCheckBoxChecked = "";
        }

        // Joining the enum to strings uses its name, so the result always starts with a
        // TaskDialogResult name such as "CommandLink2" or "Cancel". The suffixes follow in a fixed
        // order, verification first.
        return result + ExtraCheckBox + ExtraCheckBoxChecked;
    }

    #region Selection

    #region тест объекты не подходящие по условиям

    /// <summary>
    /// Filters a list before it reaches callers. A SpatialElement stays only when its Area exceeds
    /// 1e-9 in Revit internal units, which drops rooms or spaces with zero area. Any other element
    /// stays only while IsValidObject reports it usable. Order is kept, and the result is a new
    /// list.
    /// </summary>
    private static List<Element> IsValid(this IEnumerable<Element> elems_old)
    {
        var elems_new = new List<Element>();
        foreach (var elem in elems_old)
        {
            // Spatial elements are not tested with IsValidObject here; their Area value is the
            // only test they get.
            if (elem is SpatialElement)
            {
                var space = (SpatialElement)elem;
                var spaceArea = space.Area;
                if (spaceArea > 0.000000001)
                {
                    elems_new.Add(elem);
                }
            }
            else
            {
                if (elem.IsValidObject)
                {
                    elems_new.Add(elem);
                }
            }
        }

        return elems_new;
    }

    #endregion

    #region тест объекты не подходящие по условиям Link

    /// <summary>
    /// Applies the same rule as the Element overload to the Element property of each McElement. The
    /// McElement wrapper is what gets kept, so whatever else it carries stays with the result.
    /// </summary>
    private static List<McElement> IsValid(this IEnumerable<McElement> elems_old)
    {
        var elems_new = new List<McElement>();
        foreach (var elem in elems_old)
        {
            if (elem.Element is SpatialElement)
            {
                var space = (SpatialElement)elem.Element;
                var spaceArea = space.Area;
                if (spaceArea > 0.000000001)
                {
                    elems_new.Add(elem);
                }
            }
            else
            {
                if (elem.Element.IsValidObject)
                {
                    elems_new.Add(elem);
                }
            }
        }

        return elems_new;
    }

    #endregion


    /// <summary>
    /// Wraps the single category in a list and delegates, so both entry points show the same
    /// dialog.
    /// </summary>
    public static List<Element> Selection(BuiltInCategory bic, string strTitle, string MainInstruction,
        string MainContent)
    {
        return Selection(new List<BuiltInCategory> { bic }, strTitle, MainInstruction, MainContent);
    }

    /// <summary>
    /// Offers three ways to pick elements of the given categories: pick in the view (link 1), pick
    /// by level (link 2) or take all (link 3). Closing the dialog matches no branch and returns an
    /// empty list.
    /// </summary>
    public static List<Element> Selection(List<BuiltInCategory> bics, string strTitle, string MainInstruction,
        string MainContent)
    {
        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };

        // Default captions come from the localization table. Some are rebuilt below as "base text
        // (qualifier)" strings.
        var strCommandLink1 = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLink2 = McLanguage.Get(ResLSelection.Select_elements_by_level);
        var strCommandLink3 = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLink4 = McLanguage.Get(ResLSelection.Select_elements_to_selection);

        // The empty Korean branch keeps the default captions for Korean, and an unknown language
        // also keeps them. Only other known languages reach the rebuilt captions.
        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLink2 = McLanguage.Get(ResLSelection.Select_all_elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.Levels) +
                              ")";

            strCommandLink1 = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.View) +
                              ")";

            strCommandLink4 = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.Selection) +
                              ")";
        }


        var ButtonsDictionary = new Dictionary<string, string>();

        // Only three command links are added, and their ids are fixed, so the tResult comparisons
        // below match these positions.
        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLink1);
        ButtonsDictionary.Add("CommandLink1", "CommandLink1");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLink2);
        ButtonsDictionary.Add("CommandLink2", "CommandLink2");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLink3);
        ButtonsDictionary.Add("CommandLink3", "CommandLink3");

        // tResult decides which of the blocks below runs. They test distinct values, so at most
        // one of them replaces the empty list.
        var tResult = taskDialog.Show();

        // The active document is read after the dialog closes, and every collector below works on
        // it.
        var doc = McDocument.ActiveDocument;

        var elements = new List<Element>();

        if (tResult == TaskDialogResult.CommandLink2)
        {
            var elemsLevel = new List<Element>();

            // The multicategory filter matches elements in any of the given categories.
            // WhereElementIsNotElementType keeps instances only, so element types are excluded.
            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();

            // Elements are grouped by the name GetLevelName returns, and each distinct name
            // becomes one entry in the list form. For example, 3 elements on "L1" and 5 on "L2"
            // give two groups and two entries.
            var level_list =
                elements.GroupBy(x => x.GetLevelName()).ToList();

            var level_names = level_list.Select(x => x.Key).ToList();

            // The list form is modal, and its listBox1 selection is read only after ShowDialog
            // returns OK.
            var form = new FormSelectLst(doc, McDocument.ActiveUIDocument, level_names, true);

            if (form.ShowDialog() == DialogResult.OK)
            {
                var level_names_select = new List<string>();
                foreach (var item in form.listBox1.SelectedItems)
                {
                    level_names_select.Add(item.ToString());
                }

                // If the user presses OK with nothing ticked, the full validated collection from
                // above is kept, so an empty choice means all levels. With only "L2" ticked in the
                // example, its 5 elements remain, flattened in group order.
                if (level_names_select.Count > 0)
                {
                    elements = level_list.Where(x => level_names_select.Contains(x.Key)).SelectMany(x => x)
                        .ToList();
                }
            }
            else
            {
                // Cancelling the level form discards the collected elements and returns an empty
                // list.
                elements = new List<Element>();
            }
        } //выбор элементов по уровню

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var elemsView = new List<Element>();

            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            // Everything in the listed categories across the whole document is returned, not only
            // what the active view shows.
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            // The class is written with its full namespace because, inside this type, the simple
            // name Selection resolves to the methods of that name. The prompt lists the category
            // names joined by commas, with an empty name for any category ToCategoryName cannot
            // resolve.
            elements = Quavevia.Revit.UI.Selection
                .SelectElements(bics,
                    McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                    string.Join(",", bics.Select(x => ToCategoryName(x)).ToList()))
                .ToList();

            elements = elements.IsValid();
        }


        return elements;
    }

    /// <summary>
    /// Shows the same dialog and runs the same branches as the overload above. It also reports
    /// through IsSelectedAll whether the user chose one of the whole-document options.
    /// </summary>
    public static List<Element> Selection(List<BuiltInCategory> bics, string strTitle, string MainInstruction,
        string MainContent, out bool IsSelectedAll)
    {
        // An out parameter must be assigned on every path. The flag starts false and stays false
        // for the view pick and for a closed dialog.
        IsSelectedAll = false;
        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };

        var strCommandLink1 = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLink2 = McLanguage.Get(ResLSelection.Select_elements_by_level);
        var strCommandLink3 = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLink4 = McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLink2 = McLanguage.Get(ResLSelection.Select_all_elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.Levels) +
                              ")";

            strCommandLink1 = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.View) +
                              ")";

            strCommandLink4 = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                              " (" +
                              McLanguage.Get(ResLSelection.Selection) +
                              ")";
        }

        var ButtonsDictionary = new Dictionary<string, string>();

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLink1);
        ButtonsDictionary.Add("CommandLink1", "CommandLink1");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLink2);
        ButtonsDictionary.Add("CommandLink2", "CommandLink2");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLink3);
        ButtonsDictionary.Add("CommandLink3", "CommandLink3");

        var tResult = taskDialog.Show();

        var doc = McDocument.ActiveDocument;

        var elements = new List<Element>();

        if (tResult == TaskDialogResult.CommandLink2)
        {
            // The flag is set before the level form opens, so it is true even when that form is
            // cancelled and the returned list is empty.
            IsSelectedAll = true;
            var elemsLevel = new List<Element>();

            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();

            var level_list =
                elements.GroupBy(x => x.GetLevelName()).ToList();

            var level_names = level_list.Select(x => x.Key).ToList();

            var form = new FormSelectLst(doc, McDocument.ActiveUIDocument, level_names, true);

            if (form.ShowDialog() == DialogResult.OK)
            {
                var level_names_select = new List<string>();
                foreach (var item in form.listBox1.SelectedItems)
                {
                    level_names_select.Add(item.ToString());
                }

                if (level_names_select.Count > 0)
                {
                    elements = level_list.Where(x => level_names_select.Contains(x.Key)).SelectMany(x => x)
                        .ToList();
                }
            }
            else
            {
                elements = new List<Element>();
            }
        } //выбор элементов по уровню

        if (tResult == TaskDialogResult.CommandLink3)
        {
            // Only the two whole-document choices raise the flag; picking in the view leaves it
            // false.
            IsSelectedAll = true;
            var elemsView = new List<Element>();

            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection
                .SelectElements(bics,
                    McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                    string.Join(",", bics.Select(x => ToCategoryName(x)).ToList()))
                .ToList();

            elements = elements.IsValid();
        }


        return elements;
    }

    /// <summary>
    /// Works like Selection but without the level option. Instead, a third link lets the user pick
    /// one of the document's parameter filter elements for these categories. That link is added
    /// only when at least one such filter exists, so its branch is reachable only then.
    /// </summary>
    public static List<Element> SelectionByFilters(List<BuiltInCategory> bics, string strTitle,
        string MainInstruction, string MainContent)
    {
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };

        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        // The captions start with a fixed "Revit:" or "Quavevia:" prefix. In a known language
        // other than Korean, they are rebuilt from localized parts without the prefix.
        var strCommandLinkRevit =
            "Revit:" + McLanguage.Get(ResLSelection.Select_elements_to_selection);
        var strCommandLinkQuavevia =
            "Quavevia:" + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.View) +
                                 ")";

            strCommandLinkQuavevia = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                    " (" +
                                    McLanguage.Get(ResLSelection.Selection) +
                                    ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var ButtonsDictionary = new Dictionary<string, string>();

        // The filters are fetched before the links are added because their count decides whether
        // link 3 appears. The same list then feeds the picker form.
        var parameterFilters = doc.GetParameterFilterElements(bics);

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        ButtonsDictionary.Add("CommandLink1", "CommandLink1");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        ButtonsDictionary.Add("CommandLink2", "CommandLink2");

        if (parameterFilters.Count > 0)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
            ButtonsDictionary.Add("CommandLink3", "CommandLink3");
        }

        var tResult = taskDialog.Show();

        var elements = new List<Element>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            // This is the same pick as in Selection, except the category names are joined through
            // McxMath.Join with a comma separator.
            elements = Quavevia.Revit.UI.Selection
                .SelectElements(bics,
                    McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                    McxMath.Join(bics.Select(x => ToCategoryName(x)).ToList(), ","))
                .ToList();

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            // The picker's ShowDialog returns a nullable bool. Comparing it with true treats both
            // false and null as a cancel, which leaves the list empty.
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                // Only the first selected filter is used. Its elements come from GetElements and
                // are unwrapped through their Element property.
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => x.Element)
                    .ToList();
            }

            // IsValid runs even after a cancel; on an empty list it just returns another empty
            // list.
            elements = elements.IsValid();
        }

        return elements;
    }

    /// <summary>
    /// Asks whether to work on the current model or on linked models. Link 1 maps to
    /// ModelSelectType.Model, link 2 to Link, and closing the dialog or any other answer to None.
    /// </summary>
    public static ModelSelectType SelectCurrentOrLinkModel()
    {
        var result2 = Selection2(McLanguage.Get(ResLSelection.Select_Multiple_Elements),
            McLanguage.Get(ResLSelection.Model_Selection),
            McLanguage.Get(ResLSelection.Select_Elements), McLanguage.Get(ResLSelection.Current_Model),
            McLanguage.Get(ResLSelection.Linked_Models));
        if (result2 == Result.CommandLink1)
        {
            return ModelSelectType.Model;
        }

        if (result2 == Result.CommandLink2)
        {
            return ModelSelectType.Link;
        }

        return ModelSelectType.None;
    }

    /// <summary>
    /// Shows a two-link dialog with no common buttons. The answer is converted to the local Result
    /// enum, so callers never compare against TaskDialogResult.
    /// </summary>
    private static Result Selection2(string strTitle, string MainInstruction, string MainContent,
        string CommandLink1, string CommandLink2)
    {
        var taskDialog = new TaskDialog(strTitle);
        taskDialog.Title = strTitle;
        taskDialog.TitleAutoPrefix = false;
        taskDialog.MainInstruction = MainInstruction;
        taskDialog.MainContent = MainContent;
        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, CommandLink1);
        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, CommandLink2);


        var taskDialogResult = taskDialog.Show();
        return GetResultDialog(taskDialogResult);
    }

    /// <summary>
    /// Returns the display name of a built-in category. It returns an empty string when ToCategory
    /// yields null or throws, so one unresolvable category only blanks its own entry in a joined
    /// list.
    /// </summary>
    internal static string ToCategoryName(BuiltInCategory bic)
    {
        try
        {
            if (bic.ToCategory() != null)
            {
                return bic.ToCategory().Name;
            }
        }
        catch
        {
            return "";
        }

        return "";
    }

    /// <summary>
    /// A general picker whose links depend on the flags. Link 1 (pick in view) is always shown, and
    /// link 2 (all elements) only when all_elements is true. Link 3 (Revit filter) appears only
    /// when revit_filter is true and the document has a parameter filter for these categories.
    /// </summary>
    public static List<Element> SelectionByElementsOrFilter(List<BuiltInCategory> bics, string strTitle,
        string MainInstruction,
        string MainContent, bool all_elements, bool quavevia_filter, bool revit_filter)
    {
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };


        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLinkRevit =
            "Revit: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.View) +
                                 ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var parameterFilters = doc.GetParameterFilterElements(bics);

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        if (all_elements)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        }

        // The non-short-circuit & evaluates both operands, but the link still appears only when
        // both are true.
        if (parameterFilters.Count > 0 & revit_filter)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
        }

        var tResult = taskDialog.Show();

        // The variable is typed as IEnumerable so each branch can assign its own sequence. ToList
        // at the return turns it into the List callers receive.
        IEnumerable<Element> elements = new List<Element>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection.SelectElements(bics,
                McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                string.Join(",", bics.Select(x => ToCategoryName(x)).ToList()));

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => x.Element)
                    .ToList();
            }

            elements = elements.IsValid();
        }


        return elements.ToList();
    }

    /// <summary>
    /// Works as the overload above and also reports through IsSelectedAll whether link 2, all
    /// elements, was chosen.
    /// </summary>
    public static List<Element> SelectionByElementsOrFilter(List<BuiltInCategory> bics, string strTitle,
        string MainInstruction,
        string MainContent, bool all_elements, bool quavevia_filter, bool revit_filter,
        out bool IsSelectedAll)
    {
        IsSelectedAll = false;
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };


        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLinkRevit =
            "Revit: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.View) +
                                 ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var parameterFilters = doc.GetParameterFilterElements(bics);

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        if (all_elements)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        }

        if (parameterFilters.Count > 0 & revit_filter)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
        }

        var tResult = taskDialog.Show();

        IEnumerable<Element> elements = new List<Element>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            // Only the all-elements branch sets the flag. The view pick and the filter pick leave
            // it false, even though a filter can return many elements.
            IsSelectedAll = true;
            var filter = new ElementMulticategoryFilter(bics);
            var collector = new FilteredElementCollector(doc);
            collector.WherePasses(filter).WhereElementIsNotElementType();
            elements = collector.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection.SelectElements(bics,
                McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                string.Join(",", bics.Select(x => ToCategoryName(x)).ToList()));

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => x.Element)
                    .ToList();
            }

            elements = elements.IsValid();
        }

        return elements.ToList();
    }

    /// <summary>
    /// This is the linked-model counterpart of SelectionByElementsOrFilter, and its results are
    /// McElement wrappers. The whole-model option uses McFilteredElementCollector, and the view
    /// pick uses SelectLinkElements. Revit filters are gathered from every linked document reached
    /// through the active one.
    /// </summary>
    public static List<McElement> SelectionByLinkElementsOrFilter(List<BuiltInCategory> bics, string strTitle,
        string MainInstruction,
        string MainContent, bool all_elements, bool revit_filter)
    {
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };


        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLinkRevit =
            "Revit: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);
        var strCommandLinkQuavevia =
            "Quavevia: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.View) +
                                 ")";

            strCommandLinkQuavevia = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                    " (" +
                                    McLanguage.Get(ResLSelection.Selection) +
                                    ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var parameterFilters = new List<ParameterFilterElement>();
        // Each link instance of the active document adds its link document's parameter filters for
        // these categories. Filters from several links go into one list, so filters with the same
        // name can appear more than once.
        foreach (var _doc in McDocument.RevitLinkInstances.Get(doc).Select(x => x.GetLinkDocument()))
        {
            parameterFilters.AddRange((_doc).GetParameterFilterElements(bics));
        }

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        if (all_elements)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        }

        if (parameterFilters.Count > 0 & revit_filter)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
        }

        var tResult = taskDialog.Show();

        var elements = new List<McElement>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            // GetElements supplies McElement objects, which are then filtered by the McElement
            // overload of IsValid.
            var Coll = new McFilteredElementCollector(false, true, bics);
            elements = Coll.GetElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection.SelectLinkElements(bics,
                McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                string.Join(",", bics.Select(x => ToCategoryName(x)).ToList())).ToList();

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                // Each element from the chosen filter is rewrapped into a new McElement from its
                // Element and LinkElement.
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => new McElement(x.Element, x.LinkElement))
                    .ToList();
            }

            elements = elements.IsValid();
        }

        return elements;
    }

    /// <summary>
    /// Works as the overload above and also reports through IsSelectedAll whether the whole-model
    /// option was taken.
    /// </summary>
    public static List<McElement> SelectionByLinkElementsOrFilter(List<BuiltInCategory> bics, string strTitle,
        string MainInstruction,
        string MainContent, bool all_elements, bool revit_filter, out bool IsSelectedAll)
    {
        IsSelectedAll = false;
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };


        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLinkRevit =
            "Revit: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);
        var strCommandLinkQuavevia =
            "Quavevia: " + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.View) +
                                 ")";

            strCommandLinkQuavevia = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                    " (" +
                                    McLanguage.Get(ResLSelection.Selection) +
                                    ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var parameterFilters = new List<ParameterFilterElement>();
        foreach (var _doc in McDocument.RevitLinkInstances.Get(doc).Select(x => x.GetLinkDocument()))
        {
            parameterFilters.AddRange((_doc).GetParameterFilterElements(bics));
        }

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        if (all_elements)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        }

        if (parameterFilters.Count > 0 & revit_filter)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
        }

        var tResult = taskDialog.Show();

        var elements = new List<McElement>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            var Coll = new McFilteredElementCollector(false, true, bics);
            elements = Coll.GetElements().ToList();

            elements = elements.IsValid();
            // Here the flag is set after collection and validation, but on the same branch, so
            // callers see the same outcome as in the Element version.
            IsSelectedAll = true;
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection.SelectLinkElements(bics,
                McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter) + ": " +
                string.Join(",", bics.Select(x => ToCategoryName(x)).ToList())).ToList();

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => new McElement(x.Element, x.LinkElement))
                    .ToList();
            }

            elements = elements.IsValid();
        }

        return elements;
    }

    /// <summary>
    /// Fills in the standard title and texts, then delegates. Category names are listed only when
    /// there are fewer than 10 categories; with 10 or more, the instruction ends with ": " and no
    /// names.
    /// </summary>
    public static List<McElement> SelectionByLinkElementsOrFilter(List<BuiltInCategory> bics, bool all_elements,
        bool revit_filter)
    {
        var categoryNames = "";
        if (bics.Count < 10)
            categoryNames = string.Join(",", bics.Select(x => ToCategoryName(x)).ToList());

        return SelectionByLinkElementsOrFilter(bics, McLanguage.Get(ResLSelection.Select_Elements),
            McLanguage.Get(ResLSelection.Select_Model_Elements_of_Category) + ": " + categoryNames,
            McLanguage.Get(ResLSelection.Укажите_тип_выбора),
            all_elements, revit_filter);
    }

    /// <summary>
    /// The Element counterpart of the overload above. Unlike it, this one names the first 9
    /// categories when there are 10 or more, so 12 categories show 9 names.
    /// </summary>
    public static List<Element> SelectionByElementsOrFilter(List<BuiltInCategory> bics, bool all_elements,
        bool quavevia_filter, bool revit_filter)
    {
        var categoryNames = "";
        if (bics.Count < 10)
            categoryNames = string.Join(",", bics.Select(x => ToCategoryName(x)).ToList());
        else
            categoryNames = string.Join(",", bics.Take(9).Select(x => ToCategoryName(x)).ToList());

        return SelectionByElementsOrFilter(bics, McLanguage.Get(ResLSelection.Select_Elements),
            McLanguage.Get(ResLSelection.Select_Model_Elements_of_Category) + ": " + categoryNames,
            McLanguage.Get(ResLSelection.Укажите_тип_выбора),
            all_elements, quavevia_filter, revit_filter);
    }

    /// <summary>
    /// A category-free entry point that builds its texts from localization keys and delegates to
    /// the three-string overload, which covers every category.
    /// </summary>
    public static List<Element> SelectionByFilters()
    {
        var strTitle = McLanguage.GetResl("Selections.Select_Multiple_Elements");

        var MainInstruction = McLanguage.GetResl("Shared.Description") + ":\n\r" +
                              McLanguage.GetResl("Selections.Select_Elements");
        var MainContent = McLanguage.GetResl("Selections.Select_Elements_Using_a_Filter");
        return SelectionByFilters(strTitle, MainInstruction, MainContent);
    }

    /// <summary>
    /// Like the category-bound SelectionByFilters, but with no category restriction. Link 2 takes
    /// all non-type elements of the document, link 1 is an unrestricted pick, and link 3 offers any
    /// parameter filter in the document.
    /// </summary>
    public static List<Element> SelectionByFilters(string strTitle, string MainInstruction,
        string MainContent)
    {
        var doc = McDocument.ActiveDocument;

        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false,
            MainInstruction = MainInstruction,
            MainContent = MainContent
        };

        var strCommandLinkView = McLanguage.Get(ResLSelection.Select_elements_in_view);
        var strCommandLinkAll = McLanguage.Get(ResLSelection.Select_all_elements);
        var strCommandLinkRevit =
            "Revit:" + McLanguage.Get(ResLSelection.Select_elements_to_selection);
        var strCommandLinkQuavevia =
            "Quavevia:" + McLanguage.Get(ResLSelection.Select_elements_to_selection);

        if (McConstant.RevitLanguage == LanguageType.Korean)
        {
        }
        else if (McConstant.RevitLanguage != LanguageType.Unknown)
        {
            // In this overload the view caption puts the localized "select elements in view" text
            // inside the parentheses, where the other overloads use the "View" text.
            strCommandLinkView = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                 " (" +
                                 McLanguage.Get(ResLSelection.Select_elements_in_view) +
                                 ")";

            strCommandLinkQuavevia = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                    " (" +
                                    McLanguage.Get(ResLSelection.Selection) +
                                    ")";

            strCommandLinkRevit = McLanguage.Get(ResLSelection.Select_Multiple_Elements) +
                                  " (" +
                                  McLanguage.Get(ResLSelection.Selection) +
                                  ")";
        }

        var ButtonsDictionary = new Dictionary<string, string>();

        // Called without categories, so every parameter filter in the document is offered.
        var parameterFilters = doc.GetParameterFilterElements();

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, strCommandLinkView);
        ButtonsDictionary.Add("CommandLink1", "CommandLink1");

        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, strCommandLinkAll);
        ButtonsDictionary.Add("CommandLink2", "CommandLink2");

        if (parameterFilters.Count > 0)
        {
            taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, strCommandLinkRevit);
            ButtonsDictionary.Add("CommandLink3", "CommandLink3");
        }

        var tResult = taskDialog.Show();

        var elements = new List<Element>();
        if (tResult == TaskDialogResult.CommandLink2)
        {
            // No category filter is applied here, so this returns every element instance in the
            // document before IsValid drops zero-area spatial elements and invalid ones.
            var filter = new FilteredElementCollector(doc);
            filter.WhereElementIsNotElementType();
            elements = filter.ToElements().ToList();

            elements = elements.IsValid();
        } //выбор всех элементов проекта

        if (tResult == TaskDialogResult.CommandLink1)
        {
            elements = Quavevia.Revit.UI.Selection
                .SelectElements(McLanguage.Get(ResLSelection.Select_Elements_Using_a_Filter))
                .ToList();

            elements = elements.IsValid();
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            var form = new SelectFilterRevit(parameterFilters);
            if (form.ShowDialog() == true)
            {
                elements = (form.ListView_1.SelectedItems[0] as ParameterFilterElement).GetElements()
                    .Select(x => x.Element)
                    .ToList();
            }

            elements = elements.IsValid();
        }

        return elements;
    }

    /// <summary>
    /// Builds a dialog from optional parts and returns the name of the chosen TaskDialogResult, for
    /// example "CommandLink2" or "Close". Empty strings and a null icon or null buttons leave the
    /// dialog's defaults in place. The commandLinks entries map in order onto links 1 to 4.
    /// </summary>
    public static string Base(string strTitle, string MainInstruction, string MainContent, string ExpandedContent,
        TaskDialogIcon? icon, TaskDialogCommonButtons? butts, string ui_footer, List<ButtonUtil> commandLinks = null)
    {
        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false
        };

        if (MainInstruction != "")
        {
            taskDialog.MainInstruction = MainInstruction;
        }

        if (ExpandedContent != "")
        {
            taskDialog.ExpandedContent = ExpandedContent;
        }

        if (MainContent != "")
        {
            taskDialog.MainContent = MainContent;
        }

        try
        {
            // The nullable buttons value is cast only when present, and any exception while
            // applying it is swallowed.
            if (butts != null)
            {
                taskDialog.CommonButtons = ((TaskDialogCommonButtons)butts);
            }
        }
        catch
        {
        }

        try
        {
            if (icon != null)
            {
                taskDialog.MainIcon = ((TaskDialogIcon)icon);
            }
        }
        catch
        {
        }

        if (ui_footer != "")
        {
            taskDialog.FooterText = ui_footer;
        }

        if (commandLinks != null)
        {
            // Entries with an empty Name are dropped before numbering, so the first named entry
            // gets CommandLink1. With names "A", "" and "B", the dialog shows A as link 1 and B as
            // link 2. Only the first four remaining entries are shown; later ones are ignored.
            commandLinks = commandLinks.Where(x => x.Name != "").ToList();
            if (commandLinks.Count > 0)
            {
                // An empty Comments string adds the link without supporting text.
                if (commandLinks[0].Comments != "")
                {
                    taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, commandLinks[0].Name,
                        commandLinks[0].Comments);
                }
                else
                {
                    taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, commandLinks[0].Name);
                }

                if (commandLinks.Count > 1)
                {
                    if (commandLinks[1].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, commandLinks[1].Name,
                            commandLinks[1].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, commandLinks[1].Name);
                    }
                }

                if (commandLinks.Count > 2)
                {
                    if (commandLinks[2].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, commandLinks[2].Name,
                            commandLinks[2].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, commandLinks[2].Name);
                    }
                }

                if (commandLinks.Count > 3)
                {
                    if (commandLinks[3].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink4, commandLinks[3].Name,
                            commandLinks[3].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink4, commandLinks[3].Name);
                    }
                }
            }
        }

        var result = taskDialog.Show();

        return result.ToString();
    }

    /// <summary>
    /// A local mirror of the TaskDialogResult values this class handles, which Selection2,
    /// SelectCurrentOrLinkModel and the Result-returning Base produce through GetResultDialog.
    /// </summary>
    public enum Result
    {
        Cancel,
        Close,
        No,
        None,
        Ok,
        Retry,
        Yes,
        CommandLink1,
        CommandLink2,
        CommandLink3,
        CommandLink4
    }


    /// <summary>
    /// Maps each listed TaskDialogResult to the Result member of the same name. Any other value
    /// falls through to Result.None, the same answer TaskDialogResult.None gets.
    /// </summary>
    public static Result GetResultDialog(TaskDialogResult tResult)
    {
        if (tResult == TaskDialogResult.CommandLink1)
        {
            return Result.CommandLink1;
        }

        if (tResult == TaskDialogResult.CommandLink2)
        {
            return Result.CommandLink2;
        }

        if (tResult == TaskDialogResult.CommandLink3)
        {
            return Result.CommandLink3;
        }

        if (tResult == TaskDialogResult.CommandLink4)
        {
            return Result.CommandLink4;
        }

        if (tResult == TaskDialogResult.Cancel)
        {
            return Result.Cancel;
        }

        if (tResult == TaskDialogResult.Close)
        {
            return Result.Close;
        }

        if (tResult == TaskDialogResult.No)
        {
            return Result.No;
        }

        if (tResult == TaskDialogResult.None)
        {
            return Result.None;
        }

        if (tResult == TaskDialogResult.Ok)
        {
            return Result.Ok;
        }

        if (tResult == TaskDialogResult.Retry)
        {
            return Result.Retry;
        }

        if (tResult == TaskDialogResult.Yes)
        {
            return Result.Yes;
        }

        return Result.None;
    }

    /// <summary>
    /// A command-link-only variant of Base, with no icon, buttons, footer or expanded text. The
    /// answer comes back as a Result through GetResultDialog rather than as a string. Empty-name
    /// entries are dropped, and at most four links are shown, as in the other overload.
    /// </summary>
    public static Result Base(string strTitle, string MainInstruction, string MainContent,
        List<ButtonUtil> commandLinks)
    {
        var taskDialog = new TaskDialog(strTitle)
        {
            Title = strTitle,
            TitleAutoPrefix = false
        };

        if (MainInstruction != "")
        {
            taskDialog.MainInstruction = MainInstruction;
        }

        if (MainContent != "")
        {
            taskDialog.MainContent = MainContent;
        }

        if (commandLinks != null)
        {
            commandLinks = commandLinks.Where(x => x.Name != "").ToList();
            if (commandLinks.Count > 0)
            {
                if (commandLinks[0].Comments != "")
                {
                    taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, commandLinks[0].Name,
                        commandLinks[0].Comments);
                }
                else
                {
                    taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, commandLinks[0].Name);
                }

                if (commandLinks.Count > 1)
                {
                    if (commandLinks[1].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, commandLinks[1].Name,
                            commandLinks[1].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, commandLinks[1].Name);
                    }
                }

                if (commandLinks.Count > 2)
                {
                    if (commandLinks[2].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, commandLinks[2].Name,
                            commandLinks[2].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink3, commandLinks[2].Name);
                    }
                }

                if (commandLinks.Count > 3)
                {
                    if (commandLinks[3].Comments != "")
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink4, commandLinks[3].Name,
                            commandLinks[3].Comments);
                    }
                    else
                    {
                        taskDialog.AddCommandLink(TaskDialogCommandLinkId.CommandLink4, commandLinks[3].Name);
                    }
                }
            }
        }

        var ButtonChecked = taskDialog.Show();

        return GetResultDialog(ButtonChecked);
    }

    #endregion

    /// <summary>
    /// Holds the caption and optional supporting text for one command link passed to the Base
    /// overloads. An empty Name drops the entry, and an empty Comments shows the link without
    /// supporting text.
    /// </summary>
    public class ButtonUtil
    {
        public string Name { get; set; }

        public string Comments { get; set; }

        public ButtonUtil(string _Name, string _Comments)
        {
            Name = _Name;
            Comments = _Comments;
        }

        /// <summary>
        /// Parses "name¦comments" using the broken-bar character as separator. Name is the text
        /// before the first separator, and Comments the text between the first and second.
        /// "Export¦Writes a file" gives Name "Export" and Comments "Writes a file". With no
        /// separator, index 1 throws, the exception is caught, and Comments becomes empty.
        /// </summary>
        public ButtonUtil(string _NameCommentsSplit)
        {
            Name = _NameCommentsSplit.Split('¦')[0];
            try
            {
                Comments = _NameCommentsSplit.Split('¦')[1];
            }
            catch
            {
                Comments = "";
            }
        }
    }
}

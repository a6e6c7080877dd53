/*
 * Runs as a Revit command that finds Generic Model instances whose parameter matches a code, both
 * in the open project and in its linked models, inside one manually managed transaction. Linked
 * matches are reduced to one link per linked document. For each such link, the matched host
 * instances are deleted and every Generic Model instance in that linked document is collected.
 * Equipment and casework elements are also gathered from the host and the links the same way. Any
 * exception becomes a Failed result with its text in the message, and the transaction is left
 * uncommitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using Autodesk.Revit.UI.Selection;


namespace RevitExternalCommands
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, so the one below must be
    /// started and committed here before Delete is allowed.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal class ElementQueryCommand : IExternalCommand
    {
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // This line sits outside the try, so an exception here, such as when no document is
            // open, is not turned into a Failed result.
            var mDoc = commandData.Application.ActiveUIDocument.Document;
            List<Element> elList = new List<Element> { };

            using (Autodesk.Revit.DB.Transaction trans = new Autodesk.Revit.DB.Transaction(mDoc, "CablTrayFlag"))
            {
                trans.Start();
                try
                {
                    // Each code here is the parameter value to match, so adding a code widens both
                    // the host and the link queries.
                    var infoIds = new HashSet<string>()
                {
                    "R22"
                };

                    var elRefCategories = new HashSet<BuiltInCategory>()
                {
                    BuiltInCategory.OST_MechanicalEquipment,
                    BuiltInCategory.OST_Casework
                };

                    // Null and empty per-code results are dropped before flattening, so mDocEls is
                    // an empty list, not null, when nothing matches.
                    var mDocEls = infoIds.Select(el => FiltParam.GetHostInfoByFuParaValue(mDoc, BuiltInCategory.OST_GenericModel, el, "NC"))
                        .Where(el => el != null)
                        .Where(el => el.Count() != 0)
                        .SelectMany(el => el)
                        .ToList();

                    var linkEls = infoIds.Select(el => FiltParam.GetAllLinkElementsByFuParaValue(mDoc, BuiltInCategory.OST_GenericModel, el, "NC"))
                        .Where(el => el != null)
                        .Where(el => el.Count() != 0)
                        .SelectMany(el => el)
                        .Select(el => new Quavevia.Revit.DB.McElement(el.LinkedElement, el.Doc, true))
                        .ToList();

                    // Grouping by document title keeps one element per linked document: three
                    // matches in one link and one in another give two entries, so each link is
                    // scanned once.
                    var mLinkEls = linkEls.GroupBy(el => el.Doc.Title.ToString())
                        .Select(el => el.FirstOrDefault())
                        .Select(el => el.Instance)
                        .ToList();

                    // The same null and empty filtering applies, keyed by category instead of by
                    // parameter value.
                    var refEls = elRefCategories.Select(el => FiltParam.GetHostInfoByFuInstCategory(mDoc, el))
                        .Where(el => el != null)
                        .Where(el => el.Count() != 0)
                        .SelectMany(el => el)
                        .ToList();

                    var linkRefEls = elRefCategories.Select(el => FiltParam.GetAllLinkElementsByFuInstCategory(mDoc, el))
                        .Where(el => el != null)
                        .Where(el => el.Count() != 0)
                        .SelectMany(el => el)
                        .Select(el => new Quavevia.Revit.DB.McElement(el.LinkedElement, el.Doc, true))
                        .ToList();

                    var mLinkRefEls = linkRefEls.GroupBy(el => el.Doc.Title.ToString())
                        .Select(el => el.FirstOrDefault())
                        .Select(el => el.Instance)
                        .ToList();

                    foreach (var linkDoc in mLinkEls)
                    {
                        // If the link is not loaded this is null, the collector then throws, and
                        // the catch reports the failure.
                        var linkDocfec = linkDoc.GetLinkDocument();

                        // The collector takes every Generic Model instance in the linked document,
                        // not only those that match the code.
                        var linkDocEls = new FilteredElementCollector(linkDocfec)
                            .OfClass(typeof(FamilyInstance))
                            .OfCategory(BuiltInCategory.OST_GenericModel)
                            .WhereElementIsNotElementType()
                            .ToList();

                        // Host parts are deleted in the first pass of this loop only, so nothing is
                        // removed unless at least one linked model has a coded part.
                        foreach (var hostEl in mDocEls)
                        {
                            mDoc.Delete(hostEl.Id);
                        }
                        // Clearing the list makes every later pass skip deletion.
                        mDocEls.Clear();

                        elList.AddRange(linkDocEls);
                    }

                    // Commit is reached only after all links are processed; when no link matches,
                    // it commits with no changes.
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // When the method returns here, leaving the using block disposes the started
                    // transaction, which rolls back the deletions.
                    message = ex.ToString();
                    return Result.Failed;
                }

            }

            return Result.Succeeded;
        }
    }
}

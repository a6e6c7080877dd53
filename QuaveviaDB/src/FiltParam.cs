using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// Finds the family instances of a category in a document (Host) or in the loaded models linked
    /// into it (AllLink): all of them (ByFuInstCategory), or those whose parameter holds a value (ByFuParaValue).
    /// </summary>
    public static class FiltParam
    {
        public static List<Element> GetHostInfoByFuInstCategory(Document doc, BuiltInCategory category)
        {
            return new FilteredElementCollector(doc)
                .OfClass(typeof(FamilyInstance))
                .OfCategory(category)
                .WhereElementIsNotElementType()
                .ToList();
        }

        public static List<Element> GetHostInfoByFuParaValue(Document doc, BuiltInCategory category, string value, string parameterName)
        {
            return GetHostInfoByFuInstCategory(doc, category)
                .Where(el => GetValue(el.LookupParameter(parameterName)) == value)
                .ToList();
        }

        public static List<McLinkedElement> GetAllLinkElementsByFuInstCategory(Document doc, BuiltInCategory category)
        {
            return GetLinkDocuments(doc)
                .SelectMany(linkDoc => GetHostInfoByFuInstCategory(linkDoc, category).Select(el => new McLinkedElement(el, linkDoc)))
                .ToList();
        }

        public static List<McLinkedElement> GetAllLinkElementsByFuParaValue(Document doc, BuiltInCategory category, string value, string parameterName)
        {
            return GetLinkDocuments(doc)
                .SelectMany(linkDoc => GetHostInfoByFuParaValue(linkDoc, category, value, parameterName).Select(el => new McLinkedElement(el, linkDoc)))
                .ToList();
        }

        static IEnumerable<Document> GetLinkDocuments(Document doc)
        {
            return new FilteredElementCollector(doc)
                .OfClass(typeof(RevitLinkInstance))
                .Cast<RevitLinkInstance>()
                .Select(link => link.GetLinkDocument())
                .Where(linkDoc => linkDoc != null);
        }

        static string GetValue(Parameter parameter)
        {
            if (parameter == null)
                return null;
            return parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }
    }
}

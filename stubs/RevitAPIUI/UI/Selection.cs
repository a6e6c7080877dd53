// Stand-in for the host's selection (RevitAPIUI, Autodesk.Revit.UI.Selection): picks read element ids from
// standard input ("12", or "5/12" for element 12 in the model of link instance 5, then "x y z" for a point);
// the current selection is kept per document.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

    public class Selection
    {
        private static readonly ConditionalWeakTable<Document, List<Reference>> current = new ConditionalWeakTable<Document, List<Reference>>();
        private readonly Document document;

        public Selection(Document document) { this.document = document; }

        private List<Reference> References => current.GetOrCreateValue(document);

        public ICollection<ElementId> GetElementIds() => References.Where(r => r.LinkedElementId == ElementId.InvalidElementId).Select(r => r.ElementId).ToList();

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            References.Clear();
            References.AddRange(elementIds.Select(id => new Reference(document.GetElement(id))));
        }

        public IList<Reference> GetReferences() => References.ToList();

        public void SetReferences(IList<Reference> references)
        {
            References.Clear();
            References.AddRange(references);
        }

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (true)
            {
                var words = Read("Pick " + objectType + ": " + statusPrompt);
                var picked = Pick(objectType, selectionFilter, words[0], words.Length >= 4 ? Point(words.Skip(1)) : null);
                if (picked != null) return picked;
            }
        }

        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt);

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            return Read("Pick " + objectType + "s: " + statusPrompt).Select(word => Pick(objectType, selectionFilter, word, null)).Where(r => r != null).ToList();
        }

        public XYZ PickPoint(string statusPrompt)
        {
            while (true)
            {
                var point = Point(Read("Pick point (x y z): " + statusPrompt));
                if (point != null) return point;
            }
        }

        /// <summary>Reads the words of the next line; an empty line or the end of input cancels the pick.</summary>
        private static string[] Read(string prompt)
        {
            Console.Write(prompt + "> ");
            var words = (Console.ReadLine() ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return words;
        }

        private static XYZ Point(IEnumerable<string> words)
        {
            var xyz = words.Take(3).Select(w => double.TryParse(w, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : double.NaN).ToArray();
            return xyz.Length == 3 && !xyz.Any(double.IsNaN) ? new XYZ(xyz[0], xyz[1], xyz[2]) : null;
        }

        /// <summary>The reference to the element a word names, or null (with a note) where it names none the filter allows.</summary>
        private Reference Pick(ObjectType objectType, ISelectionFilter filter, string word, XYZ point)
        {
            var ids = word.Split('/');
            var element = int.TryParse(ids[0], out var id) ? document.GetElement(new ElementId(id)) : null;
            Reference reference = null;
            if (element != null && (ids.Length == 2) == (objectType == ObjectType.LinkedElement) && (filter == null || filter.AllowElement(element)))
            {
                var link = element as RevitLinkInstance;
                var linked = ids.Length == 2 && int.TryParse(ids[1], out var linkedId) ? link?.GetLinkDocument()?.GetElement(new ElementId(linkedId)) : null;
                reference = ids.Length == 1 ? new Reference(element) : linked != null ? new Reference(linked).CreateLinkReference(link) : null;
            }
            if (reference != null) reference.GlobalPoint = point;
            if (reference != null && (filter == null || filter.AllowReference(reference, point))) return reference;
            Console.WriteLine("Not picked: " + word);
            return null;
        }
    }
}

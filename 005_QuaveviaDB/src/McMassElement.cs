using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A mass of the model, with the link instance that places it when it stands in a linked model.
    /// </summary>
    public class MassElement : McElement
    {
        public MassElement(Element element, RevitLinkInstance link) : base(element, link)
        {
        }
    }

    // The document caches of Calculate.InitializeProcessor: written by the evaluator's issue (6).
    public static class McMassElement
    {
        public static IEnumerable<MassElement> GetMasses(Document doc) => throw new NotImplementedException();

        public static IEnumerable<MassElement> GetLinkMasses(Document doc) => throw new NotImplementedException();
    }

    public static class McLevel
    {
        public static IEnumerable<Level> GetSortedLevels_Elevation(Document doc) => throw new NotImplementedException();
    }
}

// Stand-in for the host's Document (RevitAPI): a model the add-ins work on, opened from a JSON model file
// (the format is in README.md) with the models its link instances point at or hold.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        internal List<Element> Elements = new List<Element>();
        internal List<Element> Saved; // the elements as they stood when the open transaction started

        public string Title { get; set; }
        public string PathName { get; private set; } = "";
        public bool IsLinked { get; private set; }
        public bool IsModifiable => Saved != null;
        public Application Application { get; private set; }

        public Element GetElement(ElementId id) => Elements.FirstOrDefault(e => e.Id.Equals(id));

        /// <summary>Deletes the element and the instances hosted on it, and returns their ids.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            if (!IsModifiable)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            var element = GetElement(elementId) ?? throw new ArgumentException("The element " + elementId + " does not exist in the document.", nameof(elementId));
            Elements.Remove(element);
            var deleted = new List<ElementId> { elementId };
            foreach (var hosted in Elements.OfType<FamilyInstance>().Where(e => e.Host == element).ToList())
                deleted.AddRange(Delete(hosted.Id));
            return deleted;
        }

        internal static Document Open(Application app, string fileName, bool isLinked)
        {
            var pathName = Path.GetFullPath(fileName);
            return Read(app, JObject.Parse(File.ReadAllText(pathName)), pathName, Path.GetDirectoryName(pathName), isLinked);
        }

        static Document Read(Application app, JObject model, string pathName, string folder, bool isLinked)
        {
            var doc = new Document { Title = (string)model["Title"], PathName = pathName, IsLinked = isLinked, Application = app };
            app.Documents.Add(doc);
            foreach (JObject json in model["Elements"] ?? new JArray())
            {
                var element = (Element)Activator.CreateInstance(typeof(Element).Assembly.GetType("Autodesk.Revit.DB." + ((string)json["Class"] ?? "Element"), true));
                element.Id = new ElementId((int)json["Id"]);
                element.Name = (string)json["Name"];
                element.Document = doc;
                element.LevelId = new ElementId((int?)json["Level"] ?? -1);
                ReadGeometry(element, json);
                if (element is ParameterFilterElement filter)
                    filter.Categories = json["Categories"].Select(c => new ElementId((int)Enum.Parse(typeof(BuiltInCategory), (string)c))).ToList();
                if (json["Category"] != null)
                {
                    var category = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)json["Category"]);
                    element.Category = new Category { Id = new ElementId((int)category), Name = category.ToString() };
                }
                foreach (JObject p in json["Parameters"] ?? new JArray())
                    element.Parameters.Add(new Parameter(new Definition { Name = (string)p["Name"] },
                        (StorageType)Enum.Parse(typeof(StorageType), (string)p["StorageType"]), (string)p["Value"]));
                if (json["Host"] != null)
                    ((FamilyInstance)element).Host = doc.GetElement(new ElementId((int)json["Host"]));
                if (element is RevitLinkInstance link)
                {
                    // A link holds its model or points at its file; instances of one file share its model,
                    // and a file that is not there leaves the link unloaded.
                    var linkPath = json["Model"] != null ? null : Path.GetFullPath(Path.Combine(folder, (string)json["Path"]));
                    link.LinkDocument = linkPath == null ? Read(app, (JObject)json["Model"], "", folder, true)
                        : app.Documents.FirstOrDefault(d => d.PathName == linkPath) ?? (File.Exists(linkPath) ? Open(app, linkPath, true) : null);
                }
                ReadFormulaPart(element, json);
                doc.Elements.Add(element);
            }
            return doc;
        }
    }
}

// Stand-in for the host's shared parameters (RevitAPI): the shared parameter file, kept in memory by the
// application, and the bindings that give the elements of categories a parameter of a definition.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DefinitionFile
    {
        public DefinitionGroups Groups { get; } = new DefinitionGroups();
    }

    public class DefinitionGroups
    {
        private readonly List<DefinitionGroup> groups = new List<DefinitionGroup>();
        public DefinitionGroup get_Item(string name) => groups.FirstOrDefault(x => x.Name == name);

        public DefinitionGroup Create(string name)
        {
            var group = new DefinitionGroup { Name = name };
            groups.Add(group);
            return group;
        }
    }

    public class DefinitionGroup
    {
        public string Name { get; internal set; }
        public Definitions Definitions { get; } = new Definitions();
    }

    public class Definitions
    {
        private readonly List<ExternalDefinition> definitions = new List<ExternalDefinition>();
        public Definition get_Item(string name) => definitions.FirstOrDefault(x => x.Name == name);

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            var definition = new ExternalDefinition { Name = options.Name, GUID = options.GUID, Type = options.Type };
            definitions.Add(definition);
            return definition;
        }
    }

    public class ExternalDefinition : Definition
    {
        public Guid GUID { get; internal set; }
        internal ForgeTypeId Type;
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType) { Name = name; Type = dataType; }
        public string Name { get; }
        public ForgeTypeId Type { get; }
        public Guid GUID { get; set; }
        public string Description { get; set; }
        public bool UserModifiable { get; set; }
        public bool HideWhenNoValue { get; set; }
    }

    public partial class CategorySet
    {
        public bool Insert(Category category) { Add(category); return true; }
    }

    public abstract class ElementBinding
    {
        public CategorySet Categories { get; protected set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) { Categories = categories; }
    }

    public class TypeBinding : ElementBinding
    {
        public TypeBinding(CategorySet categories) { Categories = categories; }
    }

    public class BindingMap
    {
        private readonly Document document;
        internal BindingMap(Document document) { this.document = document; }

        /// <summary>
        /// Adds the shared parameter to the document and an empty parameter of the definition to each element of
        /// the binding's categories (to their types for a type binding).
        /// </summary>
        public bool Insert(Definition key, ElementBinding item, BuiltInParameterGroup parameterGroup)
        {
            if (!document.IsModifiable)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            var definition = (ExternalDefinition)key;
            var shared = new SharedParameterElement { Id = new ElementId(document.Elements.Max(e => e.Id.IntegerValue) + 1), Name = definition.Name, Document = document, GuidValue = definition.GUID };
            document.Elements.Add(shared);
            var instances = document.Elements.Where(e => e.Category != null && item.Categories.Any(c => c.Id.Equals(e.Category.Id)) && !(e is ElementType)).ToList();
            var owners = item is TypeBinding ? instances.Select(e => document.GetElement(e.GetTypeId())).OfType<ElementType>().Distinct().Cast<Element>().ToList() : instances;
            var type = definition.Type.TypeId == SpecTypeId.String.Text.TypeId ? StorageType.String : StorageType.Double;
            foreach (var owner in owners.Where(e => e.LookupParameter(definition.Name) == null))
                owner.Parameters.Add(new Parameter(definition, type, null) { Element = owner });
            return true;
        }
    }

    public partial class Document
    {
        public BindingMap ParameterBindings => new BindingMap(this);
    }

    public partial class Category
    {
        /// <summary>Every category the stand-in names takes bound parameters.</summary>
        public bool AllowsBoundParameters => true;
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        private Autodesk.Revit.DB.DefinitionFile sharedParameterFile;

        public Autodesk.Revit.DB.DefinitionFile OpenSharedParameterFile() => sharedParameterFile ?? (sharedParameterFile = new Autodesk.Revit.DB.DefinitionFile());
    }
}

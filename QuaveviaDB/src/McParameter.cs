using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A shared parameter to create and bind to categories.
    /// </summary>
    public class McParameter
    {
        public McParameter(string name, BuiltInCategory category, ForgeTypeId type, bool isInstance, BuiltInParameterGroup group, bool isModifiable, string description)
        {
            Name = name;
            Category = category;
            Type = type;
            IsInstance = isInstance;
            Group = group;
            IsModifiable = isModifiable;
            Description = description;
        }

        public string Name { get; }
        public BuiltInCategory Category { get; }
        public ForgeTypeId Type { get; }
        public bool IsInstance { get; }
        public BuiltInParameterGroup Group { get; }
        public bool IsModifiable { get; }
        public string Description { get; }
        public bool HideWhenNoValue { get; set; }
        public bool VariesAcrossGroups { get; set; }

        /// <summary>
        /// Adds the parameters to the active document as shared parameters (group "Quavevia" of the shared
        /// parameter file, each with the GUID of its name and type) bound to the categories.
        /// </summary>
        public static void Create(List<McParameter> parameters, List<BuiltInCategory> categories, bool useTransaction)
        {
            var doc = McDocument.ActiveDocument;
            var file = doc.Application.OpenSharedParameterFile();
            var group = file.Groups.get_Item("Quavevia") ?? file.Groups.Create("Quavevia");
            var set = new CategorySet();
            categories.ForEach(x => set.Insert(Autodesk.Revit.DB.Category.GetCategory(doc, x)));
            using (var t = new Transaction(doc, "McParameter"))
            {
                if (useTransaction) t.Start();
                foreach (var p in parameters)
                {
                    var definition = group.Definitions.get_Item(p.Name) ?? group.Definitions.Create(new ExternalDefinitionCreationOptions(p.Name, p.Type)
                    {
                        GUID = McString.GetGuid(p.Name, p.Type),
                        Description = p.Description,
                        UserModifiable = p.IsModifiable,
                        HideWhenNoValue = p.HideWhenNoValue
                    });
                    doc.ParameterBindings.Insert(definition, p.IsInstance ? (ElementBinding)new InstanceBinding(set) : new TypeBinding(set), p.Group);
                }
                if (useTransaction) t.Commit();
            }
        }
    }

    public static class McxBuiltInCategory
    {
        /// <summary>
        /// The categories of the active document that take bound parameters.
        /// </summary>
        public static List<BuiltInCategory> AllowsBoundParametersCategories() => Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>()
            .Where(x => x != BuiltInCategory.INVALID && Category.GetCategory(McDocument.ActiveDocument, x).AllowsBoundParameters).ToList();
    }
}

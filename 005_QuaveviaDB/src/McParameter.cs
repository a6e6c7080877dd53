using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A shared parameter to create and bind to categories (issue 7 writes Create).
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

        public static void Create(List<McParameter> parameters, List<BuiltInCategory> categories, bool useTransaction) => throw new NotImplementedException();
    }

    public static class McxBuiltInCategory
    {
        public static List<BuiltInCategory> AllowsBoundParametersCategories() => throw new NotImplementedException();
    }
}

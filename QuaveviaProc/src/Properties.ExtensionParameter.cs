using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;

namespace Quavevia.Proc
{
    public partial class Properties
    {
        /// <summary>
        /// The value a "*name*" parameter reads from the element, name being an ExtensionParameter member;
        /// a member with no value on the element throws.
        /// </summary>
        internal static string ExtensionParameterValue(McElement mcel, string name)
        {
            var el = mcel.Element;
            switch ((ExtensionParameter)Enum.Parse(typeof(ExtensionParameter), name))
            {
                case ExtensionParameter.Name: return el.Name;
                case ExtensionParameter.Id: return mcel.Id;
                case ExtensionParameter.ElementId: return el.Id.ToString();
                case ExtensionParameter.Class: return el.GetType().Name;
                case ExtensionParameter.Category: return el.Category?.Name ?? "";
                case ExtensionParameter.BuilthInCategory:
                case ExtensionParameter.BuiltInCategory: return el.BuiltCategory().ToString();
                case ExtensionParameter.Type: return el.GetTypeName();
                case ExtensionParameter.TypeId: return el.GetTypeId().ToString();
                case ExtensionParameter.Level: return el.Document.GetElement(el.LevelId)?.Name ?? "";
                case ExtensionParameter.LevelId: return el.LevelId.ToString();
                case ExtensionParameter.Workset: return WorkSetName(el);
                case ExtensionParameter.WorksetId: return WorkSetID(el);
                case ExtensionParameter.Mark: return el.Mark();
                case ExtensionParameter.MarkType: return el.MarkType();
                case ExtensionParameter.Comments: return el.Comments();
                case ExtensionParameter.CommentsType: return el.CommentsType();
                case ExtensionParameter.DescriptionType: return el.DescriptionType();
                case ExtensionParameter.ModelType: return el.ModelType();
                default: throw new NotSupportedException(name);
            }
        }
    }
}

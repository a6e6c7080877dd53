// Stand-in for the host's model classes (RevitAPI) that the formula engine (QuaveviaProc) names: only the members it calls.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal ElementId TypeId = ElementId.InvalidElementId;

        public WorksetId WorksetId { get; internal set; } = WorksetId.InvalidWorksetId;

        public ElementId GetTypeId() => TypeId;

        /// <summary>A built-in parameter goes by its enumeration name in the model file.</summary>
        public Parameter get_Parameter(BuiltInParameter parameterId) => LookupParameter(parameterId.ToString());
    }

    public partial class Document
    {
        public ProjectInfo ProjectInformation => Elements.OfType<ProjectInfo>().FirstOrDefault();

        /// <summary>The stand-in keeps nothing derived from the elements, so there is nothing to bring up to date.</summary>
        public void Regenerate() { }
    }

    public class ProjectInfo : Element
    {
    }

    public partial class GlobalParameter : Element
    {
    }

    public class SharedParameterElement : Element
    {
        public System.Guid GuidValue { get; internal set; }
    }

    public class WorksetId
    {
        public WorksetId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public static WorksetId InvalidWorksetId { get; } = new WorksetId(-1);
    }

    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId) { TypeId = typeId; }
        public string TypeId { get; }
    }

    public static class SpecTypeId
    {
        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");
        }
    }

    public enum BuiltInParameter
    {
        INVALID = -1, ELEM_PARTITION_PARAM, ALL_MODEL_MARK, ALL_MODEL_INSTANCE_COMMENTS, ALL_MODEL_TYPE_MARK,
        ALL_MODEL_TYPE_COMMENTS, ALL_MODEL_DESCRIPTION, ALL_MODEL_MODEL
    }

    public enum BuiltInParameterGroup { INVALID = -1 }
}

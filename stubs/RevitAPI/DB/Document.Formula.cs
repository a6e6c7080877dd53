// Stand-in for the host's Document (RevitAPI): what the model file tells the formula engine (QuaveviaProc) of an element:
// its type, the view it belongs to, the parameter a key schedule keys, and which parameters are read-only.
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        static void ReadFormulaPart(Element element, JObject json)
        {
            if (json["Type"] != null) element.TypeId = new ElementId((int)json["Type"]);
            if (json["View"] != null) element.OwnerViewId = new ElementId((int)json["View"]);
            if (element is ViewSchedule schedule) schedule.KeyScheduleParameterName = (string)json["KeyParameter"];
            var parameters = (JArray)json["Parameters"] ?? new JArray();
            for (int i = 0; i < parameters.Count; i++)
            {
                element.Parameters[i].Element = element;
                element.Parameters[i].IsReadOnly = (bool?)parameters[i]["ReadOnly"] == true;
            }
        }
    }

    public partial class Element
    {
        /// <summary>The view the element belongs to, such as the key schedule of a key row.</summary>
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
    }

    public partial class Parameter
    {
        public Element Element { get; internal set; }
    }

    /// <summary>A schedule; a key schedule names the parameter its rows are keys of, and its rows are the
    /// elements that belong to it, each named by its key.</summary>
    public class ViewSchedule : View
    {
        public string KeyScheduleParameterName { get; internal set; }
    }
}

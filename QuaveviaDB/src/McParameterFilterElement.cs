using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// A view filter of a model.
    /// </summary>
    public class McParameterFilterElement
    {
        public McParameterFilterElement(ParameterFilterElement filter)
        {
            ParameterFilterElement = filter;
        }

        public ParameterFilterElement ParameterFilterElement { get; }

        public string Name => ParameterFilterElement.Name;
    }

    /// <summary>
    /// A view filter as a view applies it; ElementId is the filter's, the same in every view.
    /// </summary>
    public class McParameterFilterGraphic
    {
        public McParameterFilterGraphic(McParameterFilterElement filter)
        {
            ParameterFilterElement = filter;
        }

        public McParameterFilterElement ParameterFilterElement { get; }

        public ElementId ElementId => ParameterFilterElement.ParameterFilterElement.Id;
    }
}

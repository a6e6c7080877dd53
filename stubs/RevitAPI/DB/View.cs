// Stand-in for the host's View and SketchPlane (RevitAPI): the active view's work plane and its temporary isolation.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum TemporaryViewMode { TemporaryHideIsolate, RevealHiddenElements }

    public class View : Element
    {
        public SketchPlane SketchPlane { get; set; }
        private bool workPlaneShown;
        private List<ElementId> isolated = new List<ElementId>();

        public void ShowActiveWorkPlane() { workPlaneShown = true; }
        public void HideActiveWorkPlane() { workPlaneShown = false; }

        public bool IsTemporaryHideIsolateActive() => isolated.Count > 0;

        public void DisableTemporaryViewMode(TemporaryViewMode mode)
        {
            if (mode == TemporaryViewMode.TemporaryHideIsolate) isolated = new List<ElementId>();
        }

        public void IsolateElementsTemporary(ICollection<ElementId> elementIds) { isolated = elementIds.ToList(); }
    }

    public class SketchPlane : Element
    {
        private Plane plane;

        public Plane GetPlane() => plane;

        public static SketchPlane Create(Document document, Plane plane) => new SketchPlane { plane = plane };
    }
}

// Stand-in for the host's element geometry (RevitAPI): an element's location and shapes as its model file gives
// them (README.md has the format), its box, and the direct shapes the add-ins create.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal List<GeometryObject> Shapes = new List<GeometryObject>();

        /// <summary>The box of the element's shapes and location, in model coordinates; null when it has none.</summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            var points = Shapes.OfType<Solid>().Select(x => x.GetBoundingBox()).SelectMany(b => new[] { b.Min, b.Max })
                .Concat(Shapes.OfType<Curve>().Concat(new[] { (Location as LocationCurve)?.Curve }).Where(c => c != null).SelectMany(c => c.Tessellate()))
                .Concat(new[] { (Location as LocationPoint)?.Point }.Where(p => p != null)).ToList();
            return points.Count == 0 ? null : new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
            };
        }
    }

    public partial class Document
    {
        /// <summary>
        /// "Location": a point [x, y, z], or a curve through two points (a line) or three (an arc over the middle one);
        /// "Solids": loops of points, each extruded along its normal by its "Height", "Void": true for a void form;
        /// "Transform": the shift [x, y, z] that places a family instance's family geometry, as its geometry instance.
        /// A global parameter's "Value" and a shared parameter's "Guid".
        /// </summary>
        static void ReadGeometry(Element element, JObject json)
        {
            XYZ Point(JToken p) => new XYZ((double)p[0], (double)p[1], (double)p[2]);
            var location = json["Location"];
            if (location != null && location[0] is JArray)
            {
                var p = location.Select(Point).ToList();
                element.Location = new LocationCurve { Curve = p.Count == 2 ? Line.CreateBound(p[0], p[1]) : (Curve)Arc.Create(p[0], p[2], p[1]) };
            }
            else if (location != null)
                element.Location = new LocationPoint(Point(location));
            foreach (JObject s in json["Solids"] ?? new JArray())
            {
                var p = s["Loop"].Select(Point).ToList();
                var loop = CurveLoop.Create(p.Select((x, i) => (Curve)Line.CreateBound(x, p[(i + 1) % p.Count])).ToList());
                var solid = GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { loop }, loop.GetPlane().Normal, (double)s["Height"]);
                solid.Visibility = (bool?)s["Void"] == true ? Visibility.Invisible : Visibility.Visible;
                element.Shapes.Add(solid);
            }
            if (json["Transform"] != null)
                element.Shapes.Add(new GeometryInstance(Transform.CreateTranslation(Point(json["Transform"]))));
            if (element is GlobalParameter gp && json["Value"] != null)
                gp.SetValue(new StringParameterValue((string)json["Value"]));
            if (element is SharedParameterElement shared)
                shared.GuidValue = Guid.Parse((string)json["Guid"]);
        }
    }

    public class LocationCurve : Location
    {
        public Curve Curve { get; set; }
    }

    public partial class GlobalParameter
    {
        private ParameterValue value;
        public ParameterValue GetValue() => value;
        public void SetValue(ParameterValue value) { this.value = value; }
    }

    public abstract class ParameterValue
    {
    }

    public class StringParameterValue : ParameterValue
    {
        public StringParameterValue(string value) { Value = value; }
        public string Value { get; set; }
    }

    /// <summary>An element made of the shapes given to it, in a category.</summary>
    public class DirectShape : Element
    {
        public static DirectShape CreateElement(Document document, ElementId categoryId)
        {
            if (!document.IsModifiable)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            var bic = (BuiltInCategory)categoryId.IntegerValue;
            var shape = new DirectShape { Id = new ElementId(document.Elements.Max(e => e.Id.IntegerValue) + 1), Document = document, Name = "", Category = Category.GetCategory(document, bic) };
            document.Elements.Add(shape);
            return shape;
        }

        public void SetShape(IList<GeometryObject> shape) { Shapes = shape.ToList(); }
    }

    public partial class Transform
    {
        public static Transform Identity => new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public static Transform CreateTranslation(XYZ vector) => new Transform(vector, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public Transform ScaleBasis(double scale) => new Transform(Origin, BasisX * scale, BasisY * scale, BasisZ * scale);

        /// <summary>This transform after the given one.</summary>
        public Transform Multiply(Transform right) =>
            new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));
    }
}

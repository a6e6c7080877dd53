using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using Xunit;

namespace Daltatia.Tests
{
    using Properties = Quavevia.Proc.Properties;

    /// <summary>
    /// The geometry of the formula engine (QuaveviaProc) on Shapes.json: a wall (2) with a void, a door in it (3), a box
    /// far away (4) and a bench along a half circle (5).
    /// </summary>
    [Collection("Host UI")]
    public class GeometryTests
    {
        /// <summary>Opens a model of tests/Models (or at a full path) as the active document.</summary>
        internal static Document Open(string model)
        {
            var app = new Autodesk.Revit.ApplicationServices.Application();
            var doc = app.OpenDocumentFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Models", model));
            McDocument.UIApplication = new UIApplication(app) { ActiveUIDocument = new UIDocument(doc) };
            return doc;
        }

        internal static string Calc(Document doc, int id, string formula)
        {
            Settings._break_process = false;
            Calculate.InitializeProcessor();
            return new SmartParameter(doc.GetElement(new ElementId(id)).ToMc(), formula).GetCalculate().Value;
        }

        static McElement El(Document doc, int id) => doc.GetElement(new ElementId(id)).ToMc();

        static object Shape(McElement el, params string[] steps) => Properties.CreateSolidBy(el, steps.ToList());

        [Fact]
        public void CreateSolidByBuildsSolidsFromTheElementsShapeCurveAndFaces()
        {
            var doc = Open("Shapes.json");
            var wall = El(doc, 2);

            Assert.Equal(30, ((Solid)Shape(wall, "Solid")).Volume, 9);
            Assert.Equal(4, ((Solid)Shape(wall, "Solid(Void)")).Volume, 9);
            var strip = (Solid)Shape(wall, "BaseCurve", "ToSolid(1;3)");
            Assert.Equal((30d, -1.5, 1.5), (Math.Round(strip.Volume, 9), strip.GetBoundingBox().Min.Z, strip.GetBoundingBox().Max.Z));
            var slab = (Solid)Shape(wall, "Faces.Top", "ToSolid(Normal;2)");
            Assert.Equal((20d, 3d, 5d), (Math.Round(slab.Volume, 9), slab.GetBoundingBox().Min.Z, slab.GetBoundingBox().Max.Z));
            // A strip 1 wide along the bench's half circle of radius 5: half of a ring between radii 4.5 and 5.5.
            Assert.Equal(5 * Math.PI, ((Solid)Shape(El(doc, 5), "BaseCurve", "ToSolid(1;1)")).Volume, 1);
            Assert.Equal(30, ((Solid)Shape(wall, "BoundingBox", "ToSolid")).Volume, 9);
            Assert.Equal("20", Calc(doc, 2, "Faces.Top:ToSolid(Normal;2):<Volume>"));
            // A point, box or loop step replaces the shape it was taken from; a lone curve is the result.
            Assert.Equal(new[] { "0", "3", "1.5" }, new[] { "StartPoint", "EndPoint", "MidPoint" }.Select(x => Calc(doc, 2, "BoundingBox:" + x + ":<Z>")));
            Assert.Equal(new[] { "3", "3" }, new[] { "StartPoint", "EndPoint" }.Select(x => Calc(doc, 2, "Faces.Top:ToBoundingBox:" + x + ":<Z>")));
            Assert.Equal("2", Calc(doc, 2, "BaseCurve:ToCurveLoop(1):TransformZ(2):ToSolid(Normal;1):<GetBoundingBox().Min.Z>"));
            Assert.Equal(10, ((Curve)Shape(wall, "BaseCurve")).Length, 9);
        }

        [Fact]
        public void IsIntersectByAnswersOnTheShapes()
        {
            var doc = Open("Shapes.json");
            object wall = Shape(El(doc, 2), "Solid"), door = Shape(El(doc, 3), "Solid"), box = Shape(El(doc, 4), "Solid");
            var across = new XYZ(5, 0, 1).ToLine(new XYZ(5, 20, 1));

            Assert.True(Properties.IsIntersectBy(wall, door));
            Assert.False(Properties.IsIntersectBy(box, wall));
            Assert.True(Properties.IsIntersectBy(across, El(doc, 5).BaseCurve()));
            Assert.False(Properties.IsIntersectBy(across, El(doc, 2).BaseCurve()));
            Assert.True(Properties.IsIntersectBy(across, box) == false && Properties.IsIntersectBy(wall, across));
            Assert.True(Properties.IsIntersectBy(new XYZ(5, 0, 1), wall));
            Assert.False(Properties.IsIntersectBy(wall, new XYZ(5, 0, 4)));
            Assert.True(Properties.IsIntersectBy(El(doc, 2).GetBoundingBoxXYZ(), new XYZ(10, 0.5, 3)));
            Assert.True(Properties.IsIntersectBy(Shape(El(doc, 3), "Faces.Top"), wall));
            Assert.False(Properties.IsIntersectBy(box, Shape(El(doc, 2), "BaseCurve", "ToCurveLoop(1)")));
        }

        [Fact]
        public void TopAndBottomAreTheFacesAndHeightsAboveAndBelow()
        {
            var doc = Open("Shapes.json");
            var wall = El(doc, 2);

            var top = ((List<Face>)Shape(wall, "Faces.Top")).Cast<PlanarFace>().Single();
            var bottom = ((List<Face>)Shape(wall, "Faces.Bottom")).Cast<PlanarFace>().Single();
            Assert.Equal((3d, 1d, 10d), (top.Origin.Z, top.FaceNormal.Z, top.Area));
            Assert.Equal((0d, -1d), (bottom.Origin.Z, bottom.FaceNormal.Z));
            Assert.Equal(4, ((List<Face>)Shape(wall, "Faces.Side")).Count);
            // Normal extrudes a face outwards: up from the top, down from the bottom.
            Assert.Equal("4", Calc(doc, 2, "Faces.Top:ToSolid(Normal;1):<GetBoundingBox().Max.Z>"));
            Assert.Equal("-1", Calc(doc, 2, "Faces.Bottom:ToSolid(Normal;1):<GetBoundingBox().Min.Z>"));
        }

        [Fact]
        public void DirectShapeStepsAddGenericModelsOfTheShapeToTheDocument()
        {
            var doc = Open("Shapes.json");

            using (var t = new Transaction(doc, "shapes"))
            {
                t.Start();
                Calc(doc, 2, "Solid:ToDirectShape");
                Calc(doc, 2, "BaseCurve:ToCurveElement");
                t.Commit();
            }
            var added = new FilteredElementCollector(doc).OfType<DirectShape>().Select(x => x.ToMc()).ToList();
            Assert.Equal(new[] { "OST_GenericModel", "OST_GenericModel" }, added.Select(x => x.Element.Category.Name));
            Assert.Equal(30, added[0].GetSolid().Volume, 9);
            Assert.Equal(10, added[1].GetCurves().Single().Length, 9);
        }

        /// <summary>
        /// Relations.json: levels at 0, 10 and 20 (20, 21, 22); a wall (2) from x 0 to 10 at height 10 with a door (3) in
        /// it, a wall across it (4), a wall whose box meets it while its solid stops 0.5 past its end (5), a mass (30)
        /// over its first half, and a link (40) whose model holds a mass (5) over the rest and a wall (6) across it.
        /// </summary>
        [Fact]
        public void RelationWordsFindTheLevelsMassesAndElementsTheGeometryMeets()
        {
            var doc = Open("Relations.json");

            Assert.Equal(new[] { "21", "22", "20" }, new[] { "LevelBy", "LevelBy(Middle;Top;10)", "LevelBy(Start;Bottom;-20)" }.Select(x => Calc(doc, 2, x)));
            Assert.Equal(new[] { "30", "", "", "40/5" }, new[] { "GetMassBy", "GetMassLinkBy", "GetMassBy(End)", "GetMassLinkBy(End)" }.Select(x => Calc(doc, 2, x)));
            Assert.Equal(new[] { "4", "4•5", "4", "4•5", "40/6" }, new[] { "GetElementsBy(Walls)", "GetElementsBy(Walls;BoundingBox)",
                "GetElementsBy(Walls;Curves)", "GetElementsBy(OST_Walls;Curves;1)", "GetLinkElementsBy(Walls)" }.Select(x => Calc(doc, 2, x)));
            Assert.Equal("2", Calc(doc, 3, "GetElementsBy(Walls)"));
            Assert.EndsWith(":PV:GetElementsBy(Nothing)", Calc(doc, 2, "GetElementsBy(Nothing)"));
            Assert.EndsWith(":PV:LevelBy(Nowhere)", Calc(doc, 2, "LevelBy(Nowhere)"));
        }

        [Fact]
        public void OpeningsAreTheDoorAndWindowCategoriesAndAreExcludedById()
        {
            var doc = Open("Shapes.json");
            var els = new List<McElement> { El(doc, 2), El(doc, 3), El(doc, 4) };

            Assert.Equal(new[] { false, true, false }, els.Select(x => Properties.IsOpening(x.Element)));
            Assert.Equal(new[] { "2", "4" }, Properties.Exclude(els, els.Where(x => Properties.IsOpening(x.Element)).Select(x => x.Element.ToMc()).ToList()).Select(x => x.Id));
        }
    }
}

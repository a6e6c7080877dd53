using System.Linq;
using Autodesk.Revit.DB;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using Xunit;

namespace Daltatia.Tests
{
    using Properties = Quavevia.Proc.Properties;

    /// <summary>
    /// The formula engine's (QuaveviaProc) jobs on the model Shapes.json: hubs, smart filters and global parameters, type
    /// names and the XML documentation the pickers show.
    /// </summary>
    [Collection("Host UI")]
    public class ModelJobTests
    {
        static Document Doc() => GeometryTests.Open("Shapes.json");

        [Fact]
        public void HubLinksAreReadAndWrittenInTheMcHubIdParameter()
        {
            var doc = Doc();
            var wall = doc.GetElement(new ElementId(2));

            Assert.Equal(new[] { ("Power", "3", true), ("Data", "4", true) }, HubXElement.GetHubs(wall).Select(x => (x.Name, x.Hub_Nested.Id, x.IsValid)));
            Assert.Equal("4", HubXElement.GetHub(wall, "Data").Hub_Nested.Id);
            HubXElement.SetHub(wall, "Power", doc.GetElement(new ElementId(5)).ToMc());
            HubXElement.SetHub(wall, "Heat", doc.GetElement(new ElementId(4)).ToMc());
            Assert.Equal("Power:5;Data:4;Heat:4", wall.LookupParameter("McHubId").AsString());
        }

        [Fact]
        public void HubIsNotValidWithoutTheParameterOrItsElement()
        {
            var doc = Doc();
            var wall = doc.GetElement(new ElementId(2));
            wall.LookupParameter("McHubId").Set("Power:99;");

            Assert.Equal(new[] { ("Power", false), (null, false) }, HubXElement.GetHubs(wall).Select(x => (x.Name, x.IsValid)));
            Assert.False(HubXElement.GetHubs(doc.GetElement(new ElementId(3))).Single().IsValid);
            Assert.Null(HubXElement.GetHub(doc.GetElement(new ElementId(3)), "Power"));
        }

        [Fact]
        public void McHubIdIsCreatedOnceAsASharedParameterOfEveryCategory()
        {
            var doc = Doc();
            var door = doc.GetElement(new ElementId(3));

            HubXElement.McHubIdParameterCreate(true);
            HubXElement.McHubIdParameterCreate(true);
            Assert.Equal(McString.GetGuid("McHubId", SpecTypeId.String.Text), doc.GetParametersShared().Single().GuidValue);
            HubXElement.SetHub(door, "Power", doc.GetElement(new ElementId(2)).ToMc());
            Assert.Equal("2", HubXElement.GetHub(door, "Power").Hub_Nested.Id);
            Assert.False(doc.IsModifiable);
        }

        [Fact]
        public void SmartParametersOfProjectInformationAreTheGlobalParametersOnTheirFiltersFirstElement()
        {
            var doc = Doc();

            var sps = new SmartParameterGroup(doc.ProjectInformation).SmartParameters;
            Assert.Equal(new[] { ("Kind", "2", "wall"), ("Leaf", "3", "leaf") }, sps.Select(x => (x.ParameterName, x.McElement.Id, x.GetCalculate().Value)));
        }

        [Fact]
        public void FilterNamesMatchWithOrWithoutTheirPrefix()
        {
            var doc = Doc();

            Assert.Equal(new[] { "quavevia_Walls" }, SmartFilterUtils.GetFilters(doc).Select(x => x.Name));
            Assert.Equal(new[] { ("quavevia_Kind", "quavevia_Walls"), ("quavevia_Leaf", "Doors") },
                SmartParameterUtils.GetSmartParameterFilters(doc).Select(x => (x.Parameter.Name, x.Filter.Name)));
            Assert.Equal(new[] { "quavevia_Walls", "Doors" }, SmartParameterUtils.GetFilters(doc).Select(x => x.Name));
            Assert.Null(SmartParameterUtils.Get((GlobalParameter)doc.GetElement(new ElementId(10))));
        }

        [Fact]
        public void TypeStepsGiveTheTypesNameValuesAndKeepElementsByTypeName()
        {
            var doc = Doc();
            var steps = new[] { "Type", "TypeId", "Mark", "MarkType", "Comments", "CommentsType", "DescriptionType", "ModelType" };

            Assert.Equal(new[] { "Wall 200", "11", "W1", "T1", "c", "tc", "Plain", "M-200" }, steps.Select(x => GeometryTests.Calc(doc, 2, x)));
            Assert.Equal("T1", GeometryTests.Calc(doc, 11, "Mark"));
            Assert.Equal("2•3", GeometryTests.Calc(doc, 2, "2•3•4:Type.Wall 200|Door 900"));
            Assert.Equal("3", GeometryTests.Calc(doc, 2, "2•3•4:Type.Contains(Door)"));
        }

        [Fact]
        public void SummariesAreReadFromTheXmlDocumentationBesideTheAssembly()
        {
            Assert.Equal("The curve that places the element (a wall's or a pipe's), or null.", DocumentationExtensions.GetSummary(typeof(McElement).GetMethod("BaseCurve")));
            Assert.Equal("The link instance of a linked element; null for a host element.", DocumentationExtensions.GetSummary(typeof(McElement).GetProperty("LinkElement")));
            Properties.LoadXmlDocumentation(typeof(Arc).Assembly);
            Assert.Contains("A circular arc", Properties.GetDocumentation(typeof(Arc)));
            Assert.Null(Properties.GetDocumentation(typeof(Arc).GetMethod("CreateReversed")));
        }
    }
}

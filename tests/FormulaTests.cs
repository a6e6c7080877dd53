using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using Xunit;

namespace Daltatia.Tests
{
    /// <summary>
    /// Formulas calculated as the program does (SmartParameter, Calculate) on a small model: level 1 with
    /// three doors (3, 4, 5) of type 2, door 5 in wall 6. The engine keeps its state in statics, so these run in the host's
    /// collection, one at a time.
    /// </summary>
    [Collection("Host UI")]
    public class FormulaTests
    {
        const string Model = @"{ ""Title"": ""Doors"", ""Elements"": [
            { ""Id"": 1, ""Class"": ""Level"", ""Name"": ""Level 1"" },
            { ""Id"": 2, ""Class"": ""ElementType"", ""Name"": ""Door 900"" },
            { ""Id"": 6, ""Name"": ""Wall"" },
            { ""Id"": 3, ""Class"": ""FamilyInstance"", ""Category"": ""OST_Doors"", ""Name"": ""Door"", ""Type"": 2, ""Level"": 1,
              ""Parameters"": [ { ""Name"": ""Width"", ""StorageType"": ""Double"", ""Value"": ""1.5"" },
                                { ""Name"": ""Mark"", ""StorageType"": ""String"", ""Value"": ""A1"" } ] },
            { ""Id"": 4, ""Class"": ""FamilyInstance"", ""Category"": ""OST_Doors"", ""Name"": ""Door"", ""Type"": 2, ""Level"": 1,
              ""Parameters"": [ { ""Name"": ""Width"", ""StorageType"": ""Double"", ""Value"": ""2.5"" },
                                { ""Name"": ""Mark"", ""StorageType"": ""String"", ""Value"": ""B2"" } ] },
            { ""Id"": 5, ""Class"": ""FamilyInstance"", ""Category"": ""OST_Doors"", ""Name"": ""Door"", ""Type"": 2, ""Level"": 1, ""Host"": 6,
              ""Parameters"": [ { ""Name"": ""Width"", ""StorageType"": ""Double"", ""Value"": ""0.5"" },
                                { ""Name"": ""Mark"", ""StorageType"": ""String"", ""Value"": ""A3"" } ] } ] }";

        internal static Document Open(string json)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, json);
            var doc = GeometryTests.Open(path);
            Settings._break_process = false;
            Calculate.InitializeProcessor();
            return doc;
        }

        static string Calc(string formula, int id = 3)
        {
            var doc = Open(Model);
            return new SmartParameter(doc.GetElement(new ElementId(id)).ToMc(), formula).GetCalculate().Value;
        }

        [Fact]
        public void ParameterStepReadsTheElementsParameter() => Assert.Equal("A1", Calc("[Mark]"));

        [Fact]
        public void PropertyStepReadsThePropertyPath()
        {
            Assert.Equal("Level 1", Calc("<LevelId.Name>"));
            Assert.Equal("w=Door", Calc("w=<Name>"));
            Assert.Equal("xDoor and 3", Calc("x<Name> and <Id>"));
            // A field of the value, as the picker lists an enum's value__.
            Assert.Equal("18", Calc("<Name.GetTypeCode().value__>"));
        }

        [Fact]
        public void MethodStepsOfAPathTakeTheirTypedArguments()
        {
            Assert.Equal(" Door", Calc("<Name.Sort().PadLeft((Int32)5)>"));
            Assert.Equal("aDoorb", Calc("<Name.Join((‹String›)a•b)>"));
        }

        [Fact]
        public void ListStepsGoOverTheLevelsElements() => Assert.Equal("4.5", Calc("<LevelId>:DependentElements:[Width]:Sum"));

        [Fact]
        public void ListStepsGiveWhatTheExamplesSay()
        {
            Assert.Equal("Дверь•Окно•Стена•Лестница", Calc("Дверь•Окно•Стена:Add(Лестница)"));
            Assert.Equal("Дверь", Calc("Дверь•Окно•Стена:First"));
            Assert.Equal("Стена", Calc("Дверь•Окно•Стена:Last"));
            Assert.Equal("3", Calc("Дверь•Окно•Стена:Count"));
            Assert.Equal("Стена", Calc("Дверь•Стена•Перекрытие:Where(EndsWith(ена))"));
        }

        [Fact]
        public void PickersBareWordsRunAsTheirPathAndUnitSteps()
        {
            Assert.Equal(new[] { "a1", "A1", "   A1", "X1•B2•X3", Calc("[Width]:m2") }, new[] { "[Mark]:ToLower", "[Mark]:ToLower:ToUpper",
                "[Mark]:PadLeft(5)", "<LevelId>:DependentElements:[Mark]:Replace(A,X)", "[Width]:M2" }.Select(x => Calc(x)));
        }

        [Fact]
        public void ElementStepsNameElementsAndTheirTypes()
        {
            Assert.Equal("B2•A3", Calc("Id(4,5):[Mark]"));
            Assert.Equal("A3", Calc("NestedElements:[Mark]", 6));
            Assert.Equal("Door 900", Calc("Type"));
            Assert.Equal("3•4•5", Calc("<LevelId>:DependentElements:Type.Contains(900)"));
            Assert.Equal("", Calc("<LevelId>:DependentElements:Type.Contains(1200)"));
        }

        [Fact]
        public void StopTokenEndsTheFormulaAtItsStep()
        {
            var value = Calc("[Mark]:#r:[Width]");
            var stopped = Settings._break_process;
            Settings._break_process = false;

            Assert.Equal(("A1", true), (value, stopped));
        }

        [Fact]
        public void WhereKeepsTheElementsItsConditionHolds()
        {
            Assert.Equal("3•5", Calc("<LevelId>:DependentElements:Where([Mark].StartsWith(A))"));
            Assert.Equal("3•4", Calc("<LevelId>:DependentElements:Where([Width]>=1.5)"));
            Assert.Equal("4", Calc("<LevelId>:DependentElements:Where([Width]>1 & [Mark]!=A1)"));
        }

        [Fact]
        public void SelectAndOrderByRunTheirFormulaOnEachItem() =>
            Assert.Equal("B2•A1•A3", Calc("<LevelId>:DependentElements:OrderByDescending([Width]):Select([Mark])"));

        [Fact]
        public void IfChoosesItsPartForEachItem() =>
            Assert.Equal("narrow•B2•narrow", Calc("<LevelId>:DependentElements:If([Width]>2,[Mark],narrow)"));

        [Fact]
        public void FormatFormatsTheValueAndEachItemOfAList()
        {
            Assert.Equal("1.50", Calc(@"[Width]:{0\:F2}"));
            Assert.Equal("1.50 m•2.50 m•0.50 m", Calc(@"<LevelId>:DependentElements:[Width]:{0\:F2} m"));
        }

        [Fact]
        public void UnitStepConvertsFeetToMillimetres()
        {
            Assert.Equal("457", Calc(@"[Width:AsDouble]:mm:{0\:F0}"));
            Assert.Equal("457", Calc(@"[Width:AsDouble]:ToMm:{0\:F0}"));
        }

        [Fact]
        public void VariablesKeepTheValueAndFunctionsRunOnIt() =>
            Assert.Equal("A1-1.5-2.25", Calc("<var w [Width]>:<fun sq Math.Pow({x},2)>:[Width]:{sq}:<var s {0}>:[Mark]:{0}-{w}-{s}"));

        [Fact]
        public void NestedStepsRunOnTheItemAndOnThisElement() =>
            Assert.Equal("4", Calc("<LevelId>:DependentElements:Where([Width]:Math.Pow({x},2)>[Width]:Math.Pow({x},3))"));

        [Fact]
        public void ListWordsTurnTheWholeList()
        {
            Assert.Equal("Стена•Окно•Дверь", Calc("Дверь•Окно•Стена:Reverse"));
            Assert.Equal("0.5", Calc("<LevelId>:DependentElements:[Width]:Min"));
            Assert.Equal("a•b•c", Calc("a-b•c:Split(-)"));
        }

        [Fact]
        public void ItemWordsTurnEachItemWithTheirArguments()
        {
            Assert.Equal("2•2", Calc("1.5•2.4:ToInt"));
            Assert.Equal("2.35•1", Calc("2.345•1:Round(2)"));
        }

        [Fact]
        public void ThenByOrdersTheItemsTheOrderByLeavesEqual() =>
            Assert.Equal("B2•A1•A3", Calc("<LevelId>:DependentElements:OrderBy(<Name>):ThenByDescending([Width]):[Mark]"));

        [Fact]
        public void ForeachRunsItsStepsOnEachItemAndGoesOnAfterEndForeach() =>
            Assert.Equal("1•2", Calc("ab•c:Foreach:Split(b):Count:EndForeach:Reverse"));

        [Fact]
        public void FormatAndCultureInfoFormatTheValue()
        {
            Assert.Equal("A1!", Calc("[Mark]:Format({0}!)"));
            Assert.Equal("1.234,5", Calc(@"1234.5:CultureInfo(de-DE):{0\:N1}"));
        }

        [Fact]
        public void HostWordReadsTheHostsPropertyOfThatName() => Assert.Equal("6", Calc("Host", 5));

        [Fact]
        public void FailedStepGivesItsMessageAndTheStep() =>
            Assert.Equal("TryParse double:A1=null:PV:Math.Sqrt({x})", Calc("[Mark]:Math.Sqrt({x})"));

        const string SmartModel = @"{ ""Title"": ""Smart"", ""Elements"": [
            { ""Id"": 1, ""Class"": ""Level"", ""Name"": ""Level 1"" },
            { ""Id"": 20, ""Class"": ""ViewSchedule"", ""Name"": ""Styles"", ""KeyParameter"": ""Style"" },
            { ""Id"": 21, ""Name"": ""Narrow"", ""View"": 20 },
            { ""Id"": 22, ""Name"": ""Wide"", ""View"": 20 },
            { ""Id"": 3, ""Class"": ""FamilyInstance"", ""Name"": ""Door"", ""Level"": 1, ""Parameters"": [
              { ""Name"": ""Mark"", ""StorageType"": ""String"", ""Value"": ""A1"" },
              { ""Name"": ""Width"", ""StorageType"": ""Double"", ""Value"": ""1.5"" },
              { ""Name"": ""Note"", ""StorageType"": ""String"", ""Value"": ""old"" },
              { ""Name"": ""&Note"", ""StorageType"": ""String"", ""Value"": ""{2}:[Mark] / [Width]"" },
              { ""Name"": ""Area"", ""StorageType"": ""Double"", ""Value"": ""0"" },
              { ""Name"": ""&Area"", ""StorageType"": ""String"", ""Value"": ""[Width]:Math.Pow({x},2)"" },
              { ""Name"": ""Count"", ""StorageType"": ""Integer"", ""Value"": ""0"" },
              { ""Name"": ""&Count"", ""StorageType"": ""String"", ""Value"": ""<LevelId>:DependentElements:Count"" },
              { ""Name"": ""Style"", ""StorageType"": ""ElementId"", ""Value"": ""21"" },
              { ""Name"": ""&Style"", ""StorageType"": ""String"", ""Value"": ""{1}:If([Width]==1.5,Wide,Narrow)"" },
              { ""Name"": ""Phase"", ""StorageType"": ""ElementId"", ""Value"": ""-1"" },
              { ""Name"": ""&Phase"", ""StorageType"": ""String"", ""Value"": ""7"" } ] } ] }";

        [Fact]
        public void SetCalculateWritesEachSmartParameterByItsStorageType()
        {
            var door = Open(SmartModel).GetElement(new ElementId(3));
            var group = new SmartParameterGroup(door);
            foreach (var smart in group.SmartParameters)
                smart.SetCalculate();

            Assert.Equal(new[] { "&Area", "&Count", "&Phase", "&Style", "&Note" }, group.SmartParameters.Select(x => x.ParameterName));
            Assert.Equal("A1 / 1.5", door.LookupParameter("Note").AsString());
            Assert.Equal(2.25, door.LookupParameter("Area").AsDouble());
            Assert.Equal(1, door.LookupParameter("Count").AsInteger());
            Assert.Equal(22, door.LookupParameter("Style").AsElementId().IntegerValue);
            Assert.Equal(7, door.LookupParameter("Phase").AsElementId().IntegerValue);
        }

        [Fact]
        public void SetCalculateMarksAValueItCannotWriteClearsAnEmptyTextAndSkipsAParameterWithoutFormula()
        {
            var doc = Open(@"{ ""Title"": ""Smart"", ""Elements"": [ { ""Id"": 3, ""Name"": ""Door"", ""Parameters"": [
              { ""Name"": ""Width"", ""StorageType"": ""Double"", ""Value"": ""1"" },
              { ""Name"": ""Depth"", ""StorageType"": ""Double"", ""Value"": ""1"" },
              { ""Name"": ""&Depth"", ""StorageType"": ""String"", ""Value"": ""[Nope]"" },
              { ""Name"": ""Note"", ""StorageType"": ""String"", ""Value"": ""old"" },
              { ""Name"": ""&Note"", ""StorageType"": ""String"", ""Value"": ""[Nope]"" },
              { ""Name"": ""Mark"", ""StorageType"": ""String"", ""Value"": ""old"", ""ReadOnly"": true },
              { ""Name"": ""&Mark"", ""StorageType"": ""String"", ""Value"": ""new"" } ] } ] }");
            var door = doc.GetElement(new ElementId(3));
            foreach (var smart in new SmartParameterGroup(door).SmartParameters)
                smart.SetCalculate();

            Assert.Equal(-10000000, door.LookupParameter("Depth").AsDouble());
            Assert.Equal("", door.LookupParameter("Note").AsString());
            Assert.Equal("old", door.LookupParameter("Mark").AsString());
            Assert.False(new SmartParameter(door.ToMc(), door.LookupParameter("Width")).SetCalculate());
        }

        [Fact]
        public void UnbalancedBracketIsReported() =>
            Assert.Equal(McLanguage.Get("в формуле отсутствует"), Calc("[Mark"));
    }
}

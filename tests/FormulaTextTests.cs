using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Proc;
using Quavevia.Revit.DB;
using Xunit;

namespace Daltatia.Tests
{
    using Properties = Quavevia.Proc.Properties;

    /// <summary>
    /// The text jobs of the formula engine (QuaveviaProc), with Formulas.json as the active document. The engine keeps
    /// its state in statics, so these run in the host's collection, one at a time.
    /// </summary>
    [Collection("Host UI")]
    public class FormulaTextTests
    {
        static Element Door() => GeometryTests.Open("Formulas.json").GetElement(new ElementId(1));

        static string Calculated(string formula) => new SmartParameter(Door().ToMc(), formula).GetCalculate().Value;

        static T InCulture<T>(string culture, Func<T> job)
        {
            var current = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try { return job(); }
            finally { Thread.CurrentThread.CurrentCulture = current; }
        }

        static List<object> Items(params string[] items) => items.Cast<object>().ToList();

        [Fact]
        public void SmartParameterHeaderIsReadAndTextFormulaIsReturnedAsWritten()
        {
            var sp = new SmartParameterGroup(Door()).SmartParameters.Single();

            Assert.Equal(("&Mark", 2, true, true, true, "{text}:D-1"), (sp.ParameterName, sp.Index, sp.Forall, sp.Nlog, sp.AutoRefresh, sp.Formula));
            Assert.Equal("D-1", sp.GetCalculate().Value);
        }

        [Theory]
        [InlineData("{3}:x", 3, false, false, "x")]
        [InlineData("{x}:y", 0, false, false, "y")]
        [InlineData("{+}:y", 0, true, false, "y")]
        [InlineData("{<log>}:{text}:z", 0, false, true, "{text}:z")]
        public void HeaderFlagsAndIndexAreTakenFromTheLeadingTag(string value, int index, bool forall, bool nlog, string formula)
        {
            var sp = new SmartParameter(Door().ToMc(), value);

            Assert.Equal((index, forall, nlog, formula), (sp.Index, sp.Forall, sp.Nlog, sp.Formula));
        }

        [Fact]
        public void AHeaderWithNothingAfterItIsAnInvalidParameterThatTellsItsStep()
        {
            var sp = new SmartParameter(Door().ToMc(), "{a}:");

            Assert.False(sp.IsValid);
            Assert.EndsWith(":SMPG03", sp.Formula);
        }

        [Fact]
        public void EditorFormulaReturnsTextAfterAutoRefreshAndRejectsReservedVariables()
        {
            var sp = new SmartParameter(Door().ToMc(), "x") { Formula = "{a}:{text}:abc" };

            Assert.Equal("abc", new Calculate(sp).Value);
            Assert.True(sp.AutoRefresh);
            Assert.Equal("error 'x' variable", Calculated("<var x 1>:{x}"));
        }

        [Fact]
        public void CalculateReportsAnUnbalancedFormula()
        {
            Assert.Equal("в формуле отсутствует", Calculated("Id(1):<Name"));
        }

        [Fact]
        public void ExtensionParameterReadsWhatItNamesOfTheElement()
        {
            Assert.Equal("Door", Calculated("[*Name*]"));
            Assert.Equal("OST_Doors", Calculated("[*BuiltInCategory*]"));
        }

        [Theory]
        [InlineData("([{<>}])", true)]
        [InlineData("", true)]
        [InlineData("(]", false)]
        [InlineData(")(", false)]
        [InlineData("((", false)]
        public void BracketsMustCloseInTheOrderTheyOpen(string formula, bool proper)
        {
            Assert.Equal(proper, Properties.AreBracketsProper(formula));
        }

        [Theory]
        [InlineData("Id(1):<Elements>.Where(<Area>>=5.ft)", "")]
        [InlineData("Id(1):<Elements>.Where([Mark].Contains(A(b)))", "")]
        [InlineData("Id(1):If([Mark]=1):DefaultIfEmpty", "")]
        [InlineData("Id(1):<Elements>.Where(<Area>>1).Where([Mark]", "в формуле отсутствует")]
        public void NestedCallsAndComparisonsInsideWhereOrIfStayBalanced(string formula, string error)
        {
            Assert.Equal(error, Properties.CheckBrackets(formula));
        }

        [Fact]
        public void AngleClausesAreFoundOneByOneWithTheirParentheses()
        {
            Assert.Equal(new[] { "<a>", "<b(1)>" }, Properties.GetAngleBrackets("<a>x<b(1)>"));
            Assert.Equal(new[] { "<a<b>c>" }, Properties.GetAngleBrackets("x<a<b>c>y"));
        }

        [Fact]
        public void IdPrefixIsCutFromADottedPath()
        {
            Assert.Equal("Name", Properties.GetSignatureByDot("Id.Name", Properties.SubAtomE.Id));
            Assert.Equal("Level.Name", Properties.GetSignatureByDot("Level.Name", Properties.SubAtomE.Invalid));
        }

        [Fact]
        public void ListOperationsApplyToTheListWithTheirArguments()
        {
            var list = ListMethods.Get(Items("Door", "Window", "Wall"), "Add(Stair)", Items("Stair"));

            Assert.Equal(Items("Door", "Window", "Wall", "Stair"), list);
            Assert.Equal(new object[] { 3 }, ListMethods.Get(Items("Door", "Window", "Wall"), "Count"));
        }

        [Theory]
        [InlineData("ElementAt(1)", "Window")]
        [InlineData("ElementAtOrDefault(2)", "Wall")]
        [InlineData("GetRange(1,2)", "Window•Wall")]
        [InlineData("Skip(2)", "Wall")]
        [InlineData("Take(1)", "Door")]
        [InlineData("RemoveAt(0)", "Window•Wall")]
        public void IndexArgumentsArriveAsTextAsTheFormulaPassesThem(string sign, string expected)
        {
            var args = XElement.ToListObject(sign.Split('(')[1].TrimEnd(')').Split(','));

            var list = ListMethods.Get(Items("Door", "Window", "Wall"), sign, args);

            Assert.Equal(expected, string.Join("•", list));
        }

        [Fact]
        public void CatalogueOfListOperationsLinksToTheDocsInTheHostLanguage()
        {
            Door();

            var add = MsdnMethods.Get().First(x => x.MethodName == MsdnMethodName.Add);

            Assert.Equal("https://docs.microsoft.com/en-US/dotnet/api/system.collections.generic.list-1.add?view=netframework-4.8", add.URL);
        }

        [Fact]
        public void UnitSuffixTurnsANumberIntoTheHostsUnits()
        {
            Assert.Equal(1, Properties.ToFeetOrMm("304.8.ft"), 9);
            Assert.Equal("2*304.8", InCulture("en-US", () => Properties.MathUnitConvertToParser("2.mm")));
            Assert.True(Properties.IsConvertDouble("5.m2"));
            Assert.False(Properties.IsConvertDouble("5"));
        }

        [Theory]
        [InlineData("1.mm", 304.8)]
        [InlineData("1.ToM()", 0.3048)]
        [InlineData("1.ft2", 10.763910416709722)]
        [InlineData("1.m3", 0.028316846592)]
        [InlineData("180.rad", Math.PI)]
        [InlineData("2.5", 2.5)]
        public void EachSuffixHasItsConversion(string value, double expected)
        {
            Assert.Equal(expected, Properties.ToFeetOrMm(value), 9);
        }

        [Fact]
        public void FormulaNumbersUseAPointWhateverTheSystemSeparator()
        {
            Assert.Equal(1.5, InCulture("ru-RU", () => Properties.ToFeetOrMm("1.5")));
            Assert.Equal("0.4572", InCulture("ru-RU", () => Properties.ToFeets("1.5.m")));
            Assert.Equal("1.50", InCulture("ru-RU", () => Calculated(@"1.5:{0\:F2}")));
            Assert.Throws<Exception>(() => Properties.ToFeetOrMm("1,5.x"));
        }

        [Fact]
        public void ConditionsSplitOnTheFirstSpacingOfAndOrFound()
        {
            Assert.Equal(new[] { "a", "b|c" }, Properties.GetAndOr("a | b|c"));
            Assert.Equal(new[] { "a", "b" }, Properties.And("a & b"));
            Assert.True(Properties.IsOr("a|b"));
            Assert.False(Properties.IsAnd("a|b"));
        }

        [Fact]
        public void EscapedColonSurvivesTheSplitOnSteps()
        {
            var hashed = Calculate.ReplaceTokenKeyToHash(@"a\:b:c", TokenSymbol.dot2);

            Assert.Equal(2, hashed.Split(':').Length);
            Assert.Equal(@"a\:b:c", Calculate.ReplaceTokenHashToKey(hashed));
            Assert.Equal("a:b:c", Calculate.ReplaceTokenSymbolToKey(hashed, TokenSymbol.dot2));
            Assert.Equal(TokenProcess.none, Calculate.GetTokenEdit("unknown").Key);
        }

        [Fact]
        public void VariablesBecomeStepsAndFunctionsAreKeptByName()
        {
            Properties._lst_McElementExtVar.Clear();
            Properties._lst_McElementExtVar.Add(new McElementExtVar(Door().ToMc(), ""));

            Assert.Equal("<var_start a>:1+2:<var_end a>:{a}", Properties.GetVariableString("<var a 1+2>:{a}"));
            Assert.Equal("{f}", Properties.GetFunctionString("<fun f x*2>:{f}"));
            Assert.Equal("x*2", Properties._lst_McElementExtVar.First()._lst_functions_values["{f}"]);
        }

        [Fact]
        public void ObjectsAreNamedByTextAndFoundAgain()
        {
            var door = Door();
            var list = new List<int> { 1 };

            var id = XElement.Id(list);

            Assert.StartsWith("(Object)List`1.", id);
            Assert.Same(list, id.GetXObject());
            Assert.Same(list, XElement.ConvertToObject(id));
            Assert.Equal("1", XElement.Id(door));
            Assert.Equal(2, XElement.ToListObject("1•2").Count);
        }
    }
}

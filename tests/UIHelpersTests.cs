using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;
using Quavevia.Revit.UI.Forms;
using Xunit;
using WF = System.Windows.Forms;

namespace Daltatia.Tests
{
    /// <summary>
    /// Opens Office.json as the active document and answers the host's dialogs and picks from a given input.
    /// The helpers keep their state in statics and the console, so these tests run one at a time.
    /// </summary>
    [CollectionDefinition("Host UI", DisableParallelization = true)]
    public class HostUI
    {
        internal static string Model => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Models", "Office.json");

        internal static Document Open() => GeometryTests.Open(Model);

        internal static string Answer(string input, Action action)
        {
            var output = new StringWriter();
            var (stdin, stdout) = (Console.In, Console.Out);
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetIn(stdin); Console.SetOut(stdout); }
            return output.ToString();
        }

        internal static int[] Ids(IEnumerable<Element> elements) => elements.Select(x => x.Id.IntegerValue).ToArray();
    }

    [Collection("Host UI")]
    public class UIHelpersExampleTests
    {
        [Fact]
        public void ExampleSwitchesPanelsSelectsAllAndPicksById()
        {
            McPlugins.Clear();
            var output = HostUI.Answer("2\n3\n11\nok\n", () => UIHelpers.Program.Main(new[] { HostUI.Model }));

            Assert.Contains("Panels: Casework hidden, Equipment shown, Common shown", output);
            Assert.Contains("1) Множественный выбор (Вид)", output);
            Assert.Contains("Selected: 10 Cabinet A (Level 1), 11 Cabinet B (Level 2), 12 Pump (Level 1)", output);
            Assert.Contains("Cabinet B on Level 2", output);
        }
    }

    [Collection("Host UI")]
    public class PluginTests
    {
        [Fact]
        public void GetActivePluginGivesNullOnlyForMinusOneAndPastTheEnd()
        {
            McPlugins.Clear();
            var panel = new RibbonPanel("A");
            McPlugins.Add(new McPlugin("A", "", new List<RibbonPanel> { panel, null }));
            McPlugins.Add(new McPlugin("B", "", "Vendor", new List<RibbonPanel>()));

            Assert.Single(McPlugins.Get()[0].Panels);
            Assert.Equal("B", McPlugins.GetActivePlugin(1).Name);
            Assert.Null(McPlugins.GetActivePlugin(-1));
            Assert.Null(McPlugins.GetActivePlugin(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => McPlugins.GetActivePlugin(-2));
            McPlugins.ActivePanelsShow(0);
            Assert.True(panel.Visible);
            McPlugins.ActivePanelsShow(-1);
            Assert.False(panel.Visible);
        }
    }

    [Collection("Host UI")]
    public class TaskDialogTests
    {
        [Theory]
        [InlineData(TaskDialogResult.Ok, TaskDialogs.Result.Ok)]
        [InlineData(TaskDialogResult.Cancel, TaskDialogs.Result.Cancel)]
        [InlineData(TaskDialogResult.Close, TaskDialogs.Result.Close)]
        [InlineData(TaskDialogResult.Yes, TaskDialogs.Result.Yes)]
        [InlineData(TaskDialogResult.No, TaskDialogs.Result.No)]
        [InlineData(TaskDialogResult.Retry, TaskDialogs.Result.Retry)]
        [InlineData(TaskDialogResult.None, TaskDialogs.Result.None)]
        [InlineData(TaskDialogResult.CommandLink1, TaskDialogs.Result.CommandLink1)]
        [InlineData(TaskDialogResult.CommandLink4, TaskDialogs.Result.CommandLink4)]
        [InlineData((TaskDialogResult)99, TaskDialogs.Result.None)]
        public void GetResultDialogMapsEachResult(TaskDialogResult result, TaskDialogs.Result expected)
        {
            Assert.Equal(expected, TaskDialogs.GetResultDialog(result));
        }

        static string Base(string buttons, string extra, string verification, string input)
        {
            string result = null;
            HostUI.Answer(input, () => result = TaskDialogs.Base("T", "I", "C", "Link", "", "", "", "", "", "", "", "", extra, verification, "", buttons, TaskDialogIcon.TaskDialogIconNone));
            return result;
        }

        [Fact]
        public void BaseNamesTheButtonWithTheTickedCheckBoxAndKeepsDefaultButtonsForABadSpelling()
        {
            Assert.Equal("Yes_ExtraCheckBox", Base("Yes_No", "Again", "Verify", "yes\ny\n"));
            Assert.Equal("No_Verification", Base("Yes_No", "", "Verify", "no\ny\n"));
            Assert.Equal("CommandLink1", Base("Ok_Cancel", "", "", "1\n"));
            Assert.Equal("Cancel", Base("Okay", "", "", "ok\n"));
        }

        [Fact]
        public void CommandLinksWithoutANameAreDroppedAndTheRestMoveUp()
        {
            var result = TaskDialogs.Result.None;
            var output = HostUI.Answer("2\n", () => result = TaskDialogs.Base("T", "", "", new List<TaskDialogs.ButtonUtil>
                { new TaskDialogs.ButtonUtil("A¦first"), new TaskDialogs.ButtonUtil("", "x"), new TaskDialogs.ButtonUtil("C") }));

            Assert.Equal(TaskDialogs.Result.CommandLink2, result);
            Assert.Contains("1) A - first", output);
            Assert.Contains("2) C" + Environment.NewLine, output);
        }

        [Fact]
        public void YesNoIsTrueOnlyForYes()
        {
            bool yes = false, no = true, closed = true;
            HostUI.Answer("yes\nno\n", () => { yes = TaskDialogs.YesNo("T", "I", "C"); no = TaskDialogs.YesNo("T", "I", "C"); closed = TaskDialogs.YesNo("T", "I", "C"); });

            Assert.True(yes);
            Assert.False(no);
            Assert.False(closed);
        }

        [Fact]
        public void SelectCurrentOrLinkModelMapsTheLinks()
        {
            HostUI.Open();
            var results = new List<ModelSelectType>();
            HostUI.Answer("1\n2\n", () => { for (var i = 0; i < 3; i++) results.Add(TaskDialogs.SelectCurrentOrLinkModel()); });

            Assert.Equal(new[] { ModelSelectType.Model, ModelSelectType.Link, ModelSelectType.None }, results.ToArray());
        }

        [Fact]
        public void SelectionOfAllTakesTheInstancesOfTheCategories()
        {
            HostUI.Open();
            List<Element> all = null, none = null;
            HostUI.Answer("3\n", () => { all = TaskDialogs.Selection(Bics, "T", "I", "C"); none = TaskDialogs.Selection(Bics, "T", "I", "C"); });

            Assert.Equal(new[] { 10, 11, 12 }, HostUI.Ids(all));
            Assert.Empty(none);
        }

        static readonly List<BuiltInCategory> Bics = new List<BuiltInCategory> { BuiltInCategory.OST_Casework, BuiltInCategory.OST_MechanicalEquipment };

        /// <summary>Answers the "by level" link, then picks the levels in the list form and presses its button.</summary>
        static int[] ByLevel(string[] levels, WF.DialogResult button)
        {
            HostUI.Open();
            var timer = new WF.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = WF.Application.OpenForms.OfType<FormSelectLst>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                foreach (var level in levels) form.listBox1.SelectedItems.Add(level);
                form.DialogResult = button;
            };
            timer.Start();
            List<Element> elements = null;
            HostUI.Answer("2\n", () => elements = TaskDialogs.Selection(Bics, "T", "I", "C"));
            timer.Dispose();
            return HostUI.Ids(elements);
        }

        [Fact]
        public void SelectionByLevelTakesTheChosenLevelsAllWhenNoneIsChosenAndNothingOnCancel()
        {
            Assert.Equal(new[] { 11 }, ByLevel(new[] { "Level 2" }, WF.DialogResult.OK));
            Assert.Equal(new[] { 10, 11, 12 }, ByLevel(new string[0], WF.DialogResult.OK));
            Assert.Empty(ByLevel(new[] { "Level 1" }, WF.DialogResult.Cancel));
        }
    }

    [Collection("Host UI")]
    public class SelectionTests
    {
        [Fact]
        public void PicksOfOtherCategoriesOrNoneAreRefusedAndACancelledPickGivesNothing()
        {
            HostUI.Open();
            IEnumerable<Element> picked = null, cancelled = null;
            var output = HostUI.Answer("10 12 1 99\n\n", () =>
            {
                picked = Selection.SelectElements(BuiltInCategory.OST_Casework, "Pick");
                cancelled = Selection.SelectElements(BuiltInCategory.OST_Casework, "Pick");
            });

            Assert.Equal(new[] { 10 }, HostUI.Ids(picked));
            Assert.Contains("Not picked: 12", output);
            Assert.Contains("Not picked: 1" + Environment.NewLine, output);
            Assert.Empty(cancelled);
        }

        [Fact]
        public void LinkPicksKeepTheirLinkAndRepeatsCountOnce()
        {
            HostUI.Open();
            List<McElement> picked = null;
            HostUI.Answer("30/1 30/1 10\n", () => picked = Selection.SelectLinkElements("Pick").ToList());

            var element = Assert.Single(picked);
            Assert.Equal("Annex cabinet", element.Element.Name);
            Assert.Equal(30, element.LinkElement.Id.IntegerValue);
        }

        [Fact]
        public void APreselectionIsTakenOnlyWhenItIsOneElementOfTheCategory()
        {
            var doc = HostUI.Open();
            Element one = null, two = null;
            Selection.ActiveSet(new List<Element> { doc.GetElement(new ElementId(10)) });
            HostUI.Answer("", () => one = Selection.SelectElement(BuiltInCategory.OST_Casework, "Pick", true));
            Selection.ActiveSet(new List<Element> { doc.GetElement(new ElementId(10)), doc.GetElement(new ElementId(11)) });
            HostUI.Answer("11\n", () => two = Selection.SelectElement(BuiltInCategory.OST_Casework, "Pick", true));

            Assert.Equal(10, one.Id.IntegerValue);
            Assert.Equal(11, two.Id.IntegerValue);
        }

        [Fact]
        public void AFaceThatIsNotPlanarGivesNoFace()
        {
            HostUI.Open();
            Face face = null;
            // The Box is placed through its geometry instance; the stand-in's pick reaches no planar face,
            // as on a curved face.
            HostUI.Answer("13\n", () => face = Selection.PickFace("Pick"));

            Assert.Null(face);
            Assert.Equal("Box", Selection._PickFaceElement.Name);
        }

        [Fact]
        public void TheActiveSelectionHoldsLinkedElementsAndIsIsolatedInTheView()
        {
            var doc = HostUI.Open();
            var link = (RevitLinkInstance)doc.GetElement(new ElementId(30));
            Selection.ActiveSet(new List<McElement>
            {
                new McElement(doc.GetElement(new ElementId(10)), null),
                new McElement(link.GetLinkDocument().GetElement(new ElementId(1)), link),
                new McElement(doc.GetElement(new ElementId(12)), null),
            });

            Assert.Equal(new[] { "Cabinet A", "Annex cabinet" }, Selection.ActiveGetMcElements(BuiltInCategory.OST_Casework).Select(x => x.Element.Name));
            Assert.Equal(new[] { 10, 12 }, HostUI.Ids(Selection.ActiveGetElements()));
            Selection.ActiveIsolateElements();
            Assert.True(doc.ActiveView.IsTemporaryHideIsolateActive());
        }
    }

    [Collection("Host UI")]
    public class NoticeAndTimerTests
    {
        [Fact]
        public void TimerFinishShowsTheTitleAndTheElapsedTime()
        {
            Timer.Start();
            var output = HostUI.Answer("ok\n", () => Timer.Finish("Done in "));

            Assert.Matches(@"Done in \d\d:\d\d:\d\d\.\d\d", output);
        }

        /// <summary>Types the name into the open file dialog and presses its button, or cancels it.</summary>
        static string File(Func<string> show, string name)
        {
            var timer = new WF.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = WF.Application.OpenForms.Cast<WF.Form>().LastOrDefault(x => x.Modal);
                if (form == null) return;
                timer.Stop();
                if (name == null) { form.CancelButton.PerformClick(); return; }
                Controls(form).OfType<WF.ComboBox>().First(x => x.DropDownStyle == WF.ComboBoxStyle.DropDown).Text = name;
                ((WF.Button)form.AcceptButton).PerformClick();
            };
            timer.Start();
            var path = show();
            timer.Dispose();
            return path;
        }

        static IEnumerable<WF.Control> Controls(WF.Control control) => control.Controls.Cast<WF.Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        [Fact]
        public void FileDialogsGiveThePathOrAnEmptyTextOnCancel()
        {
            var name = Path.Combine(Path.GetTempPath(), "report.xlsx");

            Assert.Equal(name, File(() => McFileDialog.Save("old.xlsx", "Excel", "xlsx"), name));
            Assert.Equal("", File(() => McFileDialog.Open("", "Excel", "xlsx"), null));
        }

        [Fact]
        public void ANoticeShowsTheTextAndAClickCopiesIt()
        {
            Quavevia.Revit.UI.NotificationWindow.Forms.Succeeded("Saved", "Report written", "C:/report.xlsx", new System.Drawing.Size(300, 120));
            var popup = WF.Application.OpenForms.Cast<WF.Form>().Last(x => x.Text == "Saved");
            typeof(WF.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(popup, new object[] { EventArgs.Empty });
            var text = string.Join("\n", popup.Controls.Cast<WF.Control>().Select(x => x.Text));
            popup.Close();

            Assert.Contains("Report written" + Environment.NewLine + "C:/report.xlsx" + Environment.NewLine + "Нажмите для копирования", text);
            Assert.Equal("C:/report.xlsx", WF.Clipboard.GetText());
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace Daltatia.Tests
{
    // Commands run through the host one at a time: loading their assemblies side by side fails now and then.
    [Collection("Host UI")]
    public class ElementQueryTests
    {
        const string Command = "RevitExternalCommands.ElementQueryCommand";

        static Result Run(string model, out Document doc, out string output)
        {
            doc = new Autodesk.Revit.ApplicationServices.Application()
                .OpenDocumentFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Models", model));
            var writer = new StringWriter();
            var result = RevitHost.Program.Run(LicenceTests.Manifest("Daltatia.addin"), Command, doc, writer);
            output = writer.ToString();
            return result;
        }

        static int[] Ids(Document doc) => new FilteredElementCollector(doc).Select(e => e.Id.IntegerValue).ToArray();

        [Fact]
        public void CodedHostPartsAreDeletedOnceWhenTwoLinkedModelsHaveCodedParts()
        {
            var result = Run("Host.json", out var doc, out _);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(new[] { 2, 3, 4, 10, 11 }, Ids(doc));
            Assert.Equal(new[] { 1, 2, 3 }, Ids(doc.Application.Documents.Single(d => d.Title == "Tray")));
        }

        [Fact]
        public void NothingIsDeletedWhenNoLoadedLinkedModelHasACodedGenericModel()
        {
            var result = Run("NoCodedParts.json", out var doc, out _);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(new[] { 1, 10, 11 }, Ids(doc));
        }

        [Fact]
        public void FailedDeletionRollsBackTheModelAndReturnsTheMessage()
        {
            var result = Run("HostedCodedParts.json", out var doc, out var output);

            Assert.Equal(Result.Failed, result);
            Assert.Contains("Message: System.ArgumentException: The element 2 does not exist", output);
            Assert.Equal(new[] { 1, 2, 3, 11 }, Ids(doc));
            Assert.False(doc.IsModifiable);
        }
    }
}

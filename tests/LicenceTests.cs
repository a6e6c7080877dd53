using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace Daltatia.Tests
{
    // Commands run through the host one at a time: loading their assemblies side by side fails now and then.
    [Collection("Host UI")]
    public class LicenceTests
    {
        internal static string Manifest(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        [Theory]
        [InlineData("Daltatia.addin", "Daltatia.An.InfoSource.Faq")]
        [InlineData("DaltatiaCC.addin", "Daltatia.CC.Licensing.RefThreadLicense")]
        public void LicensedCommandIsRefusedAtItsLicenceCheck(string manifest, string command)
        {
            var output = new StringWriter();

            var result = RevitHost.Program.Run(Manifest(manifest), command, new Document { Title = "Model" }, output);

            Assert.Equal(Result.Failed, result);
            Assert.Contains("LicenseException: No licence", output.ToString());
            Assert.DoesNotContain("Result:", output.ToString());
        }
    }
}

// The host's part, as Revit plays it for an external command: read the .addin manifest, load the
// assembly it names, check the availability class where one is named, then call Execute.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: RevitHost <manifest.addin> <command class or text> [model.json]");
                return 2;
            }
            var doc = args.Length > 2 ? new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile(args[2]) : new Document { Title = "Untitled" };
            var result = Run(args[0], args[1], doc, Console.Out);
            Console.WriteLine("Elements of " + doc.Title + ":");
            foreach (var element in new FilteredElementCollector(doc))
                Console.WriteLine("  " + element.Id + " " + element.GetType().Name + " " + element.Category?.Name + " " + element.Name
                    + string.Concat(element.GetOrderedParameters().Select(p => " " + p.Definition.Name + "=" + p.AsValueString())));
            return result == Result.Succeeded ? 0 : 1;
        }

        /// <summary>
        /// Runs the command the manifest names (by full class name or by its text) on the document,
        /// printing the result, the message and any exception that escapes; an exception gives Failed.
        /// </summary>
        public static Result Run(string manifest, string command, Document doc, TextWriter output)
        {
            var addIn = XDocument.Load(manifest).Root.Elements("AddIn")
                .Where(a => (string)a.Attribute("Type") == "Command")
                .FirstOrDefault(a => (string)a.Element("FullClassName") == command || (string)a.Element("Text") == command);
            if (addIn == null)
            {
                output.WriteLine("No command " + command + " in " + manifest);
                return Result.Failed;
            }
            var app = doc.Application ?? new Autodesk.Revit.ApplicationServices.Application();
            if (doc.Application == null)
                app.Documents.Add(doc);
            var uiApp = new UIApplication(app) { ActiveUIDocument = new UIDocument(doc) };
            output.WriteLine("Command: " + (string)addIn.Element("FullClassName"));
            try
            {
                var assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifest)), (string)addIn.Element("Assembly")));
                var availability = (string)addIn.Element("AvailabilityClassName");
                if (availability != null)
                {
                    var check = (IExternalCommandAvailability)Activator.CreateInstance(assembly.GetType(availability, true), true);
                    if (!check.IsCommandAvailable(uiApp, new CategorySet()))
                    {
                        output.WriteLine("Not available: " + availability);
                        return Result.Cancelled;
                    }
                }
                var cmd = (IExternalCommand)Activator.CreateInstance(assembly.GetType((string)addIn.Element("FullClassName"), true), true);
                string message = "";
                var result = cmd.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
                output.WriteLine("Result: " + result);
                output.WriteLine("Message: " + message);
                return result;
            }
            catch (Exception ex)
            {
                output.WriteLine("Exception: " + ex.GetType().FullName + ": " + ex.Message);
                for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    output.WriteLine("  caused by " + inner.GetType().FullName + ": " + inner.Message);
                return Result.Failed;
            }
        }
    }
}

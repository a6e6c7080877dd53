// Calculates the smart parameters of a model file as the add-in does: for each element, every "&" parameter's
// formula is calculated and written into the parameter of the same name, and the element's parameters are
// printed before and after.
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Proc;
using Quavevia.Revit.DB;

namespace SmartParameters
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: SmartParameters <model.json>");
                return 2;
            }
            var app = new Application();
            var doc = app.OpenDocumentFile(args[0]);
            McDocument.UIApplication = new UIApplication(app) { ActiveUIDocument = new UIDocument(doc) };
            Calculate.InitializeProcessor();
            using (var transaction = new Transaction(doc, "Smart parameters"))
            {
                transaction.Start();
                foreach (var element in new FilteredElementCollector(doc).ToList())
                {
                    var group = new SmartParameterGroup(element);
                    if (!group.SmartParameters.Any()) continue;
                    Console.WriteLine(element.Id + " " + element.Name);
                    Print("before", element);
                    foreach (var smart in group.SmartParameters)
                        Console.WriteLine("  " + smart.ParameterName + ": " + smart.Formula + " -> " + smart.GetCalculate().Value);
                    foreach (var smart in group.SmartParameters)
                        smart.SetCalculate();
                    Print("after", element);
                }
                transaction.Commit();
            }
            return 0;
        }

        static void Print(string when, Element element)
        {
            Console.WriteLine("  " + when + ":" + string.Concat(element.GetOrderedParameters()
                .Where(x => !x.Definition.Name.StartsWith("&")).Select(x => " " + x.Definition.Name + "=" + x.AsValueString())));
        }
    }
}

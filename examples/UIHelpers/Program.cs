// Runs the UI helpers of QuaveviaUIAPI on a model file as an add-in does: the plugin panels switch on the
// ribbon, a "how to select" dialog and a pick are answered at the prompt, and the picks become the selection.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Quavevia.Revit.DB;
using Quavevia.Revit.UI;

namespace UIHelpers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: UIHelpers <model.json>");
                return 2;
            }
            var app = new Application();
            var doc = app.OpenDocumentFile(args[0]);
            McDocument.UIApplication = new UIApplication(app) { ActiveUIDocument = new UIDocument(doc) };

            var panels = new List<RibbonPanel> { new RibbonPanel("Casework"), new RibbonPanel("Equipment"), new RibbonPanel("Common") };
            McPlugins.Add(new McPlugin("Casework", "Cabinets and shelves", new List<RibbonPanel> { panels[0], panels[2] }));
            McPlugins.Add(new McPlugin("Equipment", "Pumps and fans", new List<RibbonPanel> { panels[1], panels[2] }));
            var plugin = TaskDialogs.Base("Plugins", "Which plugin's panels to show?", "",
                McPlugins.Get().Select(x => new TaskDialogs.ButtonUtil(x.Name, x.Description)).ToList());
            McPlugins.Load_Plugin_By_Index(plugin >= TaskDialogs.Result.CommandLink1 ? plugin - TaskDialogs.Result.CommandLink1 : -1);
            Console.WriteLine("Panels: " + string.Join(", ", panels.Select(x => x.Name + (x.Visible ? " shown" : " hidden"))));

            var elements = TaskDialogs.Selection(new List<BuiltInCategory> { BuiltInCategory.OST_Casework, BuiltInCategory.OST_MechanicalEquipment },
                "Select", "Casework and equipment", "How do you want to select them?");
            Selection.ActiveSet(elements);
            Console.WriteLine("Selected: " + string.Join(", ", Selection.ActiveGetElements().Select(x => x.Id + " " + x.Name + " (" + x.GetLevelName() + ")")));

            var picked = Selection.SelectElement("Pick one more element by its id");
            if (picked != null)
                Windows.Info("Picked", picked.Name + " on " + picked.GetLevelName());
            return 0;
        }
    }
}

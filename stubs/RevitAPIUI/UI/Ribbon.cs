// Stand-in for the host's ribbon (RevitAPIUI): panels, push button data and the UI theme, keeping the state the add-ins set.
namespace Autodesk.Revit.UI
{
    public class RibbonPanel
    {
        public RibbonPanel(string name) { Name = name; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name; Text = text; AssemblyName = assemblyName; ClassName = className;
        }
        public string Name { get; }
        public string Text { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        /// <summary>The host's images are WPF ImageSources; kept as objects so that Mono, which has no WPF, loads the class.</summary>
        public object LargeImage { get; set; }
        public object Image { get; set; }
        public string ToolTip { get; set; }
        public string AvailabilityClassName { get; set; }
    }

    public class PushButton
    {
    }

    public enum UITheme { Light, Dark }

    public static class UIThemeManager
    {
        public static UITheme CurrentTheme { get; set; } = UITheme.Light;
    }
}

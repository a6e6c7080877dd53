// Stand-in for the host's Application (RevitAPI): the host's version, language and user.
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public string VersionNumber { get; set; } = "2024";
        public LanguageType Language { get; set; } = LanguageType.English_USA;
        public string Username { get; set; } = System.Environment.UserName;
    }
}

namespace Quavevia.Revit.DB
{
    public static partial class McDocument
    {
        /// <summary>
        /// The version of the host the active document is open in.
        /// </summary>
        public static string VersionNumber => ActiveDocument.Application.VersionNumber;
    }
}

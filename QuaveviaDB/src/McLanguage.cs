using System.Resources;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// Texts of the user interface.
    /// </summary>
    public static partial class McLanguage
    {
        private static readonly ResourceManager resl = new ResourceManager("Quavevia.Revit.DB.Resl", typeof(McLanguage).Assembly);

        /// <summary>
        /// A text taken from a part's own resources: the resource manager has already picked it for
        /// the culture, so it is shown as it is; null becomes "".
        /// </summary>
        public static string Get(string text)
        {
            return text ?? "";
        }

        /// <summary>
        /// The shared text of a key such as "App.Version" ("group.name").
        /// </summary>
        public static string GetResl(string key)
        {
            return resl.GetString(key);
        }
    }
}

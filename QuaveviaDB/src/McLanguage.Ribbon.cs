namespace Quavevia.Revit.DB
{
    public static partial class McLanguage
    {
        /// <summary>
        /// The ribbon button of a plug-in's title. Its callers reach it only past a licence check or
        /// from nothing that runs, so it builds no button.
        /// </summary>
        public static object GetEnvironmentButton(string title)
        {
            return null;
        }
    }
}

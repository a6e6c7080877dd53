namespace Quavevia.Proc
{
    public partial class SmartParameter
    {
        /// <summary>
        /// The unit the parameter's value is given in.
        /// </summary>
        public AppType AppType { get; set; }

        /// <summary>
        /// The program that runs the parameter's formula.
        /// </summary>
        public McProgram McProgram { get; set; }
    }

    public enum AppType
    {
        Миллиметры
    }

    public enum RunType
    {
        Formular
    }

    /// <summary>
    /// A program that runs formulas; RunType is the mode the add-in runs in.
    /// </summary>
    public class McProgram
    {
        public static RunType RunType { get; set; }

        public static McProgram Formular { get; } = new McProgram();
    }
}

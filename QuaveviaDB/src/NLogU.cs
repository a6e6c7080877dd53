namespace Quavevia
{
    /// <summary>
    /// Logging through NLog: Set marks the step a job has reached, Get tells the last step marked
    /// (callers add it to an error message), SetLogger writes a message to the log.
    /// </summary>
    public static class NLogU
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private static string step = "";

        public static void Set(string value)
        {
            step = value;
            logger.Trace(value);
        }

        public static string Get()
        {
            return step;
        }

        public static void SetLogger(string message)
        {
            logger.Info(message);
        }
    }
}

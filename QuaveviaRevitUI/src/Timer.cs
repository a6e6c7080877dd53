/*
 * Measures elapsed time with one shared Stopwatch and reports it as
 * hours:minutes:seconds.hundredths, either as a string or in a message box. Start must run first,
 * because before it Watcher is null and Result or Finish throw. A second Start replaces the watch
 * and counts from zero again. Finish never stops the watch, so later calls keep counting from the
 * same Start.
 */
using System;

namespace Quavevia.Revit.UI
{
    public static class Timer
    {
        public static System.Diagnostics.Stopwatch Watcher;

        public static void Start()
        {
            Watcher = new System.Diagnostics.Stopwatch();
            Watcher.Start();
        }

        /// <summary>
        /// Время работы программ/ы.
        /// </summary>
        /// <returns>Время работы программы.</returns>
        public static string Result()
        {
            System.TimeSpan ts = Watcher.Elapsed;
            // Milliseconds / 10 gives hundredths, and Hours drops whole days: 1 h 2 min 3.456 s
            // gives "01:02:03.45", while 25 h shows as "01".
            return string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
        }

        /// <summary>
        /// Время работы программ/ы.
        /// </summary>
        public static void Finish()
        {
            System.TimeSpan ts = Watcher.Elapsed;
            string stopwatch = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            Windows.MsgBox($"Расчет выполнен {stopwatch}");
        }

        /// <summary>
        /// Время работы программ/ы.
        /// </summary>
        /// <param name="Title">Наименование сообщения</param>
        public static void Finish(string Title)
        {
            System.TimeSpan ts = Watcher.Elapsed;
            string stopwatch = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            // Title is joined to the time with no separator, so callers put their own trailing
            // space or colon in it.
            Windows.MsgBox($"{Title}{stopwatch}");
        }
    }
}

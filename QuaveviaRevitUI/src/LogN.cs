/*
 * Holds a single NLog logger shared by the namespace's code.
 */
using System.Runtime.CompilerServices;

namespace Quavevia.Revit.UI
{
    class LogN
    {
        static internal NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}

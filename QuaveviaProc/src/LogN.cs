/*
 * Exposes one static NLog logger, created when this type is first initialized, for shared use.
 */
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using System.Windows;

namespace Quavevia.Proc
{
    internal class LogN
    {
        internal static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    }
}

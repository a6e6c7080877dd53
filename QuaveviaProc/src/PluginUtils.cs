/*
 * Holds two shared mutable strings that stay empty until some code assigns them.
 */
using Autodesk.Revit.DB;
using System.Windows;

namespace Quavevia.Proc
{
    public static class PluginUtils
    {

        public static string PathUtils = "";
        public static string PluginName = "";
    }
}

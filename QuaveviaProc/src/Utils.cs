using System;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System.Windows.Interop;


namespace Quavevia.Proc
{
    public class Utils
    {
        public static bool IsNameQuavevia(string name)
        {
            // Matches a name that starts with "quavevia_" or has "_quavevia_" anywhere in it. A
            // null name throws.
            return name.StartsWith("quavevia_") | name.Contains("_quavevia_");
        }

    }
}

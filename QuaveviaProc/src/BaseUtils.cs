/*
 * Holds shared static state and finds the folder above the running assembly.
 */
using Autodesk.Revit.DB;
using System.IO;
using System.Reflection;

namespace Quavevia.Proc
{
    public class BaseUtils
    {

        public static Transaction _Transaction = null;



        public static string SettingsApplicationString = "";

        public static string GetParentDirectory()
        {
            // Goes up two levels: from the assembly file to its folder, then to that folder's
            // parent.
            return Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
        }

    }
}

/*
 * Static switches shared by the whole process; SmartParameter.SetCalculate returns _break_process
 * to its caller.
 */
using Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public class Settings
    {



        public static bool _break_process = false;
        public static bool _selected_test_element = false;
        public static bool IsActivateDialogProps = false;


    }
}

/*
 * An enum naming two library API pages, the generic List type and Linq Enumerable, in lowercase
 * underscore form.
 */
using Revit = Autodesk.Revit.DB;
using Forms = System.Windows.Forms;
using Ent = Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using static Quavevia.Revit.DB.ReflectEnum;
using System.Windows;
using Res = Quavevia.Proc.Resources.UText;

namespace Quavevia.Proc
{
    public enum MsdnApi
    {
        system_collections_generic_list__1,
        system_linq_enumerable
    }
}

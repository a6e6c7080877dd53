using System;
using Revit = Autodesk.Revit.DB;
using Forms = System.Windows.Forms;
using Ent = Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using static Quavevia.Revit.DB.ReflectEnum;
using System.Windows;
using Res = Quavevia.Proc.Resources.UText;

namespace Quavevia.Proc
{
    /// <summary>
    /// Inside Quavevia.Proc an unqualified ValueType means this enum, not System.ValueType.
    /// </summary>
    public enum ValueType
    {
        Text,
        Double,
        Integer
    }
}

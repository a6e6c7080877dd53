/*
 * An enum of argument kinds: None first, then list forms of a generic element, bool, string, int,
 * double and char, followed by the same kinds as single values.
 */
using System;
using Revit = Autodesk.Revit.DB;
using Forms = System.Windows.Forms;
using Ent = Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using static Quavevia.Revit.DB.ReflectEnum;
using System.Windows;
using Res = Quavevia.Proc.Resources.UText;
using static Quavevia.Proc.Properties;
using System.Security.Cryptography;
using Autodesk.Revit.DB;

namespace Quavevia.Proc
{
    public enum MsdnArgumentType
    {
        None,
        ListT,
        ListBool,
        ListString,
        ListInt,
        ListDouble,
        ListChar,
        T,
        Bool,
        String,
        Int,
        Double,
        Char
    }
}

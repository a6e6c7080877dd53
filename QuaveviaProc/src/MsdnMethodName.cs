/*
 * An enum of list and Linq method names, with None first so that an enum's default value zero
 * means no method; the other members share the names of those standard methods.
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
    public enum MsdnMethodName
    {
        None,
        DefaultIfEmpty,
        Add,
        AddRange,
        Contains,
        GetRange,
        IndexOf,
        RemoveAt,
        Sort,
        Concat,
        Count,
        Distinct,
        ElementAt,
        ElementAtOrDefault,
        First,
        Last,
        Skip,
        Sum,
        Take,
        Prepend,
        Intersect,
        Any
    }
}

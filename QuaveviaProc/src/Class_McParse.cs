/*
 * Parses formula text into Revit values, falling back to a default when an enum name cannot be
 * parsed.
 */
using System;
using Autodesk.Revit.DB;
using Quavevia.Revit;
using Quavevia.Revit.DB;
using System.Linq;
using Autodesk.Revit.UI;

namespace Quavevia.Proc
{
    internal class McParse
    {
        /// <summary>
        /// Adds the OST_ prefix exactly once, so "Walls" and "OST_Walls" both parse to OST_Walls;
        /// unknown names give INVALID.
        /// </summary>
        static internal BuiltInCategory GetBuiltInCategory(string bic_str)
        {
            var bic = BuiltInCategory.INVALID;
            try
            {
                bic = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), "OST_" + bic_str.Replace("OST_", ""));
            }
            catch { }
            return bic;
        }
        /// <summary>
        /// Names that do not parse give Side.
        /// </summary>
        static internal SubfaceType GetSubfaceType(string bic_str)
        {
            var subf = SubfaceType.Side;
            try
            {
                subf = (SubfaceType)Enum.Parse(typeof(SubfaceType), bic_str);
            }
            catch { }
            return subf;
        }
        /// <summary>
        /// Needs InitializeProcessor to have filled the level cache first; an unknown name makes
        /// First throw.
        /// </summary>
        static internal Level GetLevel(string lev_str)
        {
            return Calculate._Lst_Levels.First(x => x.Name == lev_str);
        }
    }
    class PropBy
    {
        /// <summary>
        /// Returns the second dot-separated part, so "a.b.c" gives "b"; text without a dot throws.
        /// </summary>
        internal static string Dot(string str)
        {
            return str.Split('.')[1];
        }
    }
}

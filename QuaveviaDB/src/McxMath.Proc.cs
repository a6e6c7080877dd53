using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Revit.DB
{
    public static partial class McxMath
    {
        /// <summary>
        /// The mark between the items of a list held as text: "Door•Window•Wall".
        /// </summary>
        public const string ListSeparator = "•";

        public static string JoinList(this IEnumerable<string> values, string separator = ListSeparator)
        {
            return string.Join(separator, values);
        }

        public static List<string> ToListText(this string str)
        {
            return str.Split(new[] { ListSeparator }, StringSplitOptions.None).ToList();
        }

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }
    }
}

using System;

namespace Quavevia.Revit.DB
{
    public static partial class McxMath
    {
        /// <summary>
        /// Equal within 1e-9, the difference rounding leaves in lengths and volumes.
        /// </summary>
        public static bool AlmostEquals(this double a, double b)
        {
            return Math.Abs(a - b) < 1e-9;
        }
    }
}

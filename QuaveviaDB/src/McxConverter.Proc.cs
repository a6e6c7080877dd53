using Autodesk.Revit.DB;

namespace Quavevia.Revit.DB
{
    /// <summary>
    /// Between the units a user writes (mm, m, m², m³) and the host's internal ones (ft, ft², ft³).
    /// </summary>
    public static partial class McxConverter
    {
        private const double FtInM = 0.3048;

        public static double ToFt(this int mm) => ToFt((double)mm);

        public static double ToFt2(double m2) => m2 / (FtInM * FtInM);

        public static double ToFt3(double m3) => m3 / (FtInM * FtInM * FtInM);

        public static double ToMm(double ft) => ft * FtInM * 1000;

        public static double ToM(double ft) => ft * FtInM;

        public static double ToM2(double ft2) => ft2 * FtInM * FtInM;

        public static double ToM3(double ft3) => ft3 * FtInM * FtInM * FtInM;

        /// <summary>
        /// The id text of an element, as McElement.Id writes it for an element of the host.
        /// </summary>
        public static string ToIdLink(Element el) => el.Id.ToString();
    }
}

/*
 * Carries creation inputs as public string fields: category, family, symbol, dimensions, offsets
 * and angle, all kept as unparsed text.
 */
namespace Daltatia.CC
{
	public class SolutionCreateSettings
	{
		public SolutionCreateSettings()
		{
		}

		public string ForCategory;

		public string Category;

		public string Family;

		public string FamilySymbol;

		public string Width;

		public string Height;

		public string Offset;

		public string BasePointOffset;

		public string Angle;
	}
}

/*
 * Two dialog options, saving the document and cutting voids, both start as true.
 */
namespace Daltatia.CC
{
	public class DialogSettings
	{
		public bool SaveDocument { get; set; } = true;

		public bool CutVoid { get; set; } = true;
	}
}

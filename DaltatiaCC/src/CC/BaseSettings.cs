/*
 * Holds two settable double thresholds, a minimum volume and a minimum length.
 */
using System.Runtime.CompilerServices;

namespace Daltatia.CC
{
	public class BaseSettings
	{
		public double VolumeMinimum { get; set; }

		public double LengthMinimum { get; set; }
	}
}

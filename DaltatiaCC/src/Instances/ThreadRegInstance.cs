/*
 * Holds a fixed pair of Revit built-in categories set once by the constructor and read back
 * through two getters.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Daltatia.CC;
using Daltatia.CC.Schemes;
namespace Daltatia.Instances
{
	internal class ThreadRegInstance
	{
		private readonly BuiltInCategory m_Printer;

		private readonly BuiltInCategory m_Utils;

		public BuiltInCategory ViewWorker()
		{
			return m_Printer;
		}

		public BuiltInCategory RunWorker()
		{
			return m_Utils;
		}

		/// <summary>
		/// Argument order matters: e is what ViewWorker returns and o is what RunWorker returns.
		/// </summary>
		public ThreadRegInstance(BuiltInCategory e, BuiltInCategory o)
		{
			m_Printer = e;
			m_Utils = o;
		}
	}
}

/*
 * Revit selection filter that accepts every element and every reference, so it places no limit on
 * picking.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Daltatia.CC;
using Daltatia.Instances;

namespace Daltatia.Maps
{
	internal class ObserverImporterMap : ISelectionFilter
	{
		public bool AllowElement(Element e)
		{
			return true;
		}

		public bool AllowReference(Reference e, XYZ o)
		{
			return true;
		}
	}
}

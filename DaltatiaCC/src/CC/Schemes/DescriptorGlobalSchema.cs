/*
 * Exposes a list of ThreadRegInstance category pairs through LogoutWorker, which hands back the
 * stored list reference, not a copy.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

using Daltatia.CC;
using Daltatia.Instances;

namespace Daltatia.CC.Schemes
{
	internal class DescriptorGlobalSchema
	{
		public List<ThreadRegInstance> LogoutWorker()
		{
			return service;
		}

		private readonly List<ThreadRegInstance> service;
	}
}

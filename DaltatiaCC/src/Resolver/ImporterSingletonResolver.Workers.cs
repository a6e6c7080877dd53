using Autodesk.Revit.DB;

namespace Daltatia.Resolver
{
    internal partial class ImporterSingletonResolver
    {
        /// <summary>
        /// A solid that holds a volume.
        /// </summary>
        public bool ResolveWorker(Solid e) => e.Volume > 0;

        /// <summary>
        /// A solid not collected yet, though one of the same volume is.
        /// </summary>
        public bool CompareWorker(Solid e) => !this._Solids.Contains(e);
    }
}

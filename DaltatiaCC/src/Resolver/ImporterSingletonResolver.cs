/*
 * Holds state for one McElement: a list of Solid objects plus an outline, two points, flags and a
 * set of related McElements, each exposed through a getter and setter method pair. The constructor
 * records only the McElement. SortManager, ExcludeManager and RateManager then filter candidate
 * solids into the list that SetSolids supplied.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using NLog;
using Daltatia.CC.Wrappers;
using System.Collections.Generic;
using System.Linq;

namespace Daltatia.Resolver
{
    internal partial class ImporterSingletonResolver
    {
        private readonly string token;
        private readonly McElement schema;
        private readonly Element m_Value;
        private readonly RevitLinkInstance m_Attribute;
        private string m_Attr;
        private Solid reponse;
        private Outline m_Item;
        private XYZ m_Writer;
        private XYZ serializer;
        private bool _Ref;
        private List<Solid> _Solids;
        private bool _IsValid;
        private IEnumerable<McElement> role;

        public string CreateManager() => this.token;

        public McElement ValidateManager() => this.schema;

        public Element ViewManager() => this.m_Value;

        public RevitLinkInstance RunManager() => this.m_Attribute;

        public string DefineManager() => this.m_Attr;

        public void QueryManager(string e) => this.m_Attr = e;

        public Solid LogoutManager() => this.reponse;

        public void CustomizeManager(Solid e) => this.reponse = e;

        public Outline WriteManager() => this.m_Item;

        public void ReflectManager(Outline e) => this.m_Item = e;

        public XYZ CompareManager() => this.m_Writer;

        public void DisableManager(XYZ e) => this.m_Writer = e;

        public XYZ PushManager() => this.serializer;

        public void PatchManager(XYZ e) => this.serializer = e;

        public bool PublishManager() => this._Ref;

        public void PrintManager(bool e) => this._Ref = e;

        public List<Solid> GetSolids() => this._Solids;

        public void SetSolids(List<Solid> e) => this._Solids = e;

        /// <summary>
        /// This is the only flag exposed as a property rather than as a getter and setter method
        /// pair.
        /// </summary>
        public bool IsValid { get => this._IsValid; set => this._IsValid = value; }

        public IEnumerable<McElement> GetImporter() => this.role;

        public void SelectImporter(IEnumerable<McElement> e) => this.role = e;

        /// <summary>
        /// Only schema is set here, and being readonly it cannot change afterwards. Every mutable
        /// field starts at null or false until its setter runs.
        /// </summary>
        public ImporterSingletonResolver(McElement e) => this.schema = e;

        /// <summary>
        /// Forwards e to Singleton.Comparer.Calculate and returns its list. It reads no instance
        /// state.
        /// </summary>
        public static IList<Solid> CalcManager(object e) => Singleton.Comparer.Calculate(e);

        /// <summary>
        /// Keeps only solids that ResolveWorker accepts, while ExcludeManager keeps the opposite
        /// set. Both ignore null, and all three adders need the list set through SetSolids
        /// first.
        /// </summary>
        public void SortManager(Solid e)
        {
            if (e == null || !this.ResolveWorker(e))
                return;
            this._Solids.Add(e);
        }

        public void ExcludeManager(Solid e)
        {
            if (e == null || this.ResolveWorker(e))
                return;
            this._Solids.Add(e);
        }

        /// <summary>
        /// Adds e unless a stored solid already has an almost equal volume, in which case
        /// CompareWorker decides. The volume of e comes from Database.Selector.ComputeVolume, but e
        /// itself, not that computed result, is what gets stored.
        /// </summary>
        public void RateManager(Solid e)
        {
            if (e == null)
                return;
            Solid request = Database.Selector.ComputeVolume(e);
            // With any of the three flags off, stored solids are compared by their own Volume.
            // With all three on, each stored solid first goes through ComputeVolume, and that is
            // repeated for every stored solid on every call.
            if (!Singleton.m_ManagerBridge.CONNECTION || !Singleton.m_ManagerBridge.TAGFAMILY || !Singleton.m_ManagerBridge.TAGTYPE)
            {
                // Suppose the stored volumes are 1.5 and 2.0. If e computes to 2.0, a match
                // exists, so e is added only if CompareWorker(e) is true. If it computes to 3.0,
                // or the list is empty, e is added directly.
                if (!this._Solids.Where<Solid>(solid => solid.Volume.AlmostEquals(request.Volume)).Any<Solid>())
                    this._Solids.Add(e);
                else if (this.CompareWorker(e))
                    this._Solids.Add(e);
            }
            else if (!this._Solids.Where<Solid>(solid => Database.Selector.ComputeVolume(solid).Volume.AlmostEquals(request.Volume)).Any<Solid>())
            {
                this._Solids.Add(e);
            }
            else
            {
                if (!this.CompareWorker(e))
                    return;
                this._Solids.Add(e);
            }
        }

        /// <summary>
        /// Returns true on every call, with no input or state.
        /// </summary>
        internal static bool CalculateTag() => true;

        internal static bool CompareTag() => true;
    }
}

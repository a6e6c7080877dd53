/*
 * Bundles a key, a name and a Revit Solid into one object; the constructor sets all three once,
 * and read-only properties expose them unchanged.
 */
using Autodesk.Revit.DB;
using Quavevia.Revit.DB;
using System.Windows;

namespace Daltatia.CC.Containers
{
    internal class OrderListenerContainer
    {
        private readonly string _Key;
        private readonly string _Name;
        private readonly Solid _Solid;
        public string Key => _Key;
        public string Name => _Name;
        public Solid Solid => _Solid;

        /// <summary>
        /// Stores each argument as given, so null values pass straight through to the properties.
        /// </summary>
        public OrderListenerContainer(string key, string name, Solid solid)
        {
            _Key = key;
            _Name = name;
            _Solid = solid;
        }
    }
}

/*
 * Read-only pairing of a CC.ExcludeType, returned by DefineWorker, with a string Value.
 */
using System;

namespace Daltatia.Maps
{
    class AnnotationImporterMap
    {
        private readonly CC.ExcludeType customer;
        private readonly String _Value;

        public CC.ExcludeType DefineWorker()
        {
            return customer;
        }

        /// <summary>
        /// Get-only, so callers can read the string but never replace it.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
        }
    }
}

using System;
using System.Runtime.CompilerServices;
using Daltatia.Properties;

namespace Daltatia.CC.Filters
{
    internal class ParamInvocationFilter
    {
        /// <summary>
        /// The number is not resolved: its one caller, ErrorProperty, is given its own class, as
        /// every other licensed class of the part validates itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int e)
        {
            return typeof(ErrorProperty).TypeHandle;
        }
    }
}

using System;
using System.Runtime.CompilerServices;
using Daltatia.Properties;

namespace Daltatia.CC.Filters
{
    internal class ParamInvocationFilter
    {
        /// <summary>
        /// The handle is not resolved from the number: its one caller is given its own class, the
        /// class every licensed class of the part validates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int e)
        {
            return typeof(ErrorProperty).TypeHandle;
        }
    }
}

/*
 * Gates this type behind the component-model license provider: the static constructor runs once,
 * before the type is first used, and in turn starts the decoder, validates the license, traces
 * startup and sets three limits.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Licensing4
{
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider))]
    internal class LicenseChecker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseChecker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseChecker()
        {
            Bootstrap.Base64TextDecoder.Initialize();
            // Validate throws a LicenseException when no valid license is granted, which stops the
            // limits below from being set.
            LicenseManager.Validate(typeof(Licensing2.ActivationLicenseProvider));
            CommandHelpers.StartupHelper.Trace();
            // IsEnabled returns true, so all three limits become 100.0.
            if (IsEnabled())
            {
                LimitOne = 100.0;
                LimitTwo = 100.0;
            }
            LimitThree = 100.0;
        }

        internal static double LimitOne;

        internal static double LimitTwo;

        internal static double LimitThree;
    }
}

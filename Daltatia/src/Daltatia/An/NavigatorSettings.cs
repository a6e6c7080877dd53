/*
 * Holds navigator options for jumping between comments (the jump offset, whether next/previous
 * stays in the active view, and flags for comment status and a commenting dialog); the type runs a
 * license check when it is first used.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel;

namespace Daltatia.An
{
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider))]
    public class NavigatorSettings
    {
        /// <summary>
        /// Переходит к следующему комментарию в активном виде.
        /// </summary>
        public bool NextPrevSelectInCurrentView { get; set; }

        /// <summary>
        /// Смещение при переходе к комментарию
        /// </summary>
        public double Offset { get; set; }
        public bool UseCommentStatus { get; set; }

        public bool ShowDialogCommenting { get; set; }

        static NavigatorSettings()
        {
            // LicenseManager.Validate throws a LicenseException when no valid license is found,
            // which stops the type from initializing.
            LicenseManager.Validate(typeof(NavigatorSettings));
        }

        /// <summary>
        /// Both availability checks return true unconditionally, without consulting the license.
        /// </summary>
        internal static bool IsNavigatorAvailable()
        {
            return true;
        }

        internal static bool IsCommentingAvailable()
        {
            return true;
        }

        public NavigatorSettings()
        {
        }
    }
}

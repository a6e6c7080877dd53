/*
 * Keeps static state fields (flags, empty-string slots typed as object, an object reference and a
 * timestamp) that the static constructor sets once, after the license check and WrapClipboard. The
 * queue and definition methods do not touch that state: SelectQueue returns null, and the others
 * do nothing or return true. A private nested class provides one shared instance, created during
 * its own type initialization.
 */
using System;
using System.ComponentModel;
using Daltatia.Instances;
using Daltatia.CC.Stubs;

namespace Daltatia.Listeners
{
    #region Constructor
    /// <summary>
    /// Development of class
    /// </summary>
    [LicenseProvider(typeof(WorkerListenerStub))]
    internal class ClientFieldListener
    {
        #region Constructors

        internal static object _ExpressionImporter;

        public static bool schemaImporter;

        internal static bool m_BaseImporter;

        internal static bool _IndexerImporter;

        internal static object _DecoratorImporter;

        internal static object m_DatabaseImporter;

        internal static object tokenImporter;

        internal static DateTime _ValueImporter;

        //Default Constructor
        public ClientFieldListener()
        {
        }

        static ClientFieldListener() //Ini Constructor
        {
            BridgeListenerStub.PatchBase();
            LicenseManager.Validate(typeof(ClientFieldListener));
            DatabaseRegInstance.WrapClipboard();

            _ExpressionImporter = null;
            m_BaseImporter = false;
            _IndexerImporter = false;
            // These three start as empty strings typed as object, so code reading them needs a
            // cast back to string.
            _DecoratorImporter = "";
            m_DatabaseImporter = "";
            tokenImporter = "";
            schemaImporter = false;

            // Sets the timestamp five hours before initialization; for example, initialization at
            // 15:00 stores 10:00.
            _ValueImporter = DateTime.Now.AddHours(-5);
        }

        #region Queue Filter callback

        /// <summary>
        /// Queue Filter call
        /// </summary>
        /// <returns></returns>
        internal static void GetQueue()
        {
        }


        /// <summary>
        /// Query
        /// </summary>
        /// <returns></returns>
        internal static string SelectQueue()
        {
            return null;
        }


        /// <summary>
        /// Filter
        /// </summary>
        internal static void EnableQueue()
        {
        }



        /// <summary>
        /// Queue
        /// </summary>
        internal static void MapQueue()
        {
        }


        /// <summary>
        /// Shaped like an event handler, with sender and argument both typed as object, and
        /// private, so only code inside ClientFieldListener can attach or call it.
        /// </summary>
        private static void VerifyQueue(object sender, object e)
        {
        }


        private static void DeleteQueue(object sender, object e)
        {
        }

        internal static bool InstantiateDefinition()
        {
            return true;
        }

        internal static bool RemoveDefinition()
        {
            return true;
        }

        #endregion
        #endregion

        [Serializable]
        [LicenseProvider(typeof(WorkerListenerStub))]
        private sealed class ImporterListenerStub
        {
            #region Singleton Patterns
            /// <summary>
            /// Default Field
            /// </summary>
            public static readonly ClientFieldListener.ImporterListenerStub roleVal;
            /// <summary>
            /// Delegate slot that takes no arguments and returns nothing; the static constructor
            /// does not set it, so it stays null until assigned.
            /// </summary>
            public static Action _WatcherVal;

            static ImporterListenerStub() //Ini Constructor
            {
                BridgeListenerStub.PatchBase();
                // PrepareAnnotation returns true in every case, so the negated test fails and
                // Validate is not called for this nested class.
                if (!PrepareAnnotation())
                {
                    LicenseManager.Validate(typeof(ClientFieldListener.ImporterListenerStub));
                }
                DatabaseRegInstance.WrapClipboard();
                // roleVal is readonly, so this single instance, made once during type
                // initialization, is the only value it ever holds.
                roleVal = new ClientFieldListener.ImporterListenerStub();
            }

            public ImporterListenerStub()
            {
            }
            #endregion

            internal void CloneExpression()
            {
            }

            internal static bool CloneAnnotation()
            {
                return true;
            }

            internal static bool PrepareAnnotation()
            {
                return true;
            }
        }
    }
    #endregion
}

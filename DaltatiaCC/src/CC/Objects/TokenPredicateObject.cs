/*
 * Holds static helpers that return fixed values (null, zero, true or a default TimeSpan) and three
 * private nested classes, each with a license check in its static constructor. The outer static
 * constructor sets a timestamp and two flags once, on first use of the type. AttrVal keeps one
 * shared instance built during its own type initialization. WriterVal and RefVal are field holders
 * whose license check has no condition.
 */
using Daltatia.CC.Stubs;
using Daltatia.Instances;
using Daltatia.Producers;
using System;
using System.ComponentModel;

namespace Daltatia.CC.Objects
{
    /// <summary>
    /// TokenPredicateObject Class
    /// </summary>
    [LicenseProvider(typeof(WorkerListenerStub))]
    internal class TokenPredicateObject
    {
        /// <summary>
        /// Starts one hour before the moment the type initializes; for example, initialization at
        /// 12:00 stores 11:00.
        /// </summary>
        private static DateTime resolverImporter;
        private static bool _RegImporter;
        private static bool m_InvocationImporter;

        #region Constructors

        public TokenPredicateObject()
        {
        }

        static TokenPredicateObject() //Ini Constructor
        {
            BridgeListenerStub.PatchBase();
            // ViewDefinition returns true in every case, so the negated test is false and
            // LicenseManager.Validate on this path is not reached.
            if (!ViewDefinition())
            {
                LicenseManager.Validate(typeof(TokenPredicateObject));
            }
            DatabaseRegInstance.WrapClipboard();
            resolverImporter = DateTime.Now.AddMinutes(-60);
            _RegImporter = false;
            m_InvocationImporter = false;
        }
        #endregion

        /// <summary>
        /// This method and the others down to ViewDefinition read none of the fields above and
        /// return constants: null for strings, zero for ints and true for bools.
        /// </summary>
        internal static string UpdateSingleton()
        {
            return null;
        }

        /// <summary>
        /// The argument is ignored, so any object, including null, gives a null result.
        /// </summary>
        internal static string WriteSingleton(object e)
        {
            return null;
        }

        internal static void ReflectSingleton()
        {
        }

        internal static bool CancelSingleton()
        {
            return true;
        }

        internal static int CompareSingleton()
        {
            return 0;
        }

        internal static string DisableSingleton()
        {
            return null;
        }

        internal static string ReadSingleton()
        {
            return null;
        }

        internal static string PushSingleton()
        {
            return null;
        }

        internal static int PatchSingleton()
        {
            return 0;
        }

        internal static bool CloneSingleton()
        {
            return true;
        }

        internal static bool PublishSingleton()
        {
            return true;
        }

        internal static bool PrintSingleton()
        {
            return true;
        }

        internal static bool RevertSingleton()
        {
            return true;
        }

        internal static string RestartQueue()
        {
            return null;
        }

        /// <summary>
        /// default(TimeSpan) is TimeSpan.Zero, a duration of zero ticks.
        /// </summary>
        internal static TimeSpan CallQueue()
        {
            return default(TimeSpan);
        }

        internal static bool SetQueue()
        {
            return true;
        }

        internal static string StartQueue()
        {
            return null;
        }

        internal static bool ValidateDefinition()
        {
            return true;
        }

        internal static bool ViewDefinition()
        {
            return true;
        }

        [Serializable]
        [LicenseProvider(typeof(WorkerListenerStub))]
        private sealed class AttrVal
        {
            /// <summary>
            /// The single shared instance, created once in the static constructor; being readonly,
            /// it cannot be replaced afterwards.
            /// </summary>
            public static readonly TokenPredicateObject.AttrVal m_ReponseVal;
            public static DicInvocation.RulesInvocation m_ItemVal;

            static AttrVal()
            {
                BridgeListenerStub.PatchBase();
                // SetupAnnotation returns true in every case, so this Validate call is skipped,
                // unlike WriterVal and RefVal where validation has no condition.
                if (!SetupAnnotation())
                {
                    LicenseManager.Validate(typeof(TokenPredicateObject.AttrVal));
                }
                DatabaseRegInstance.WrapClipboard();
                // Created last, after the license decision and WrapClipboard, so the instance
                // exists only if nothing earlier in initialization threw.
                m_ReponseVal = new TokenPredicateObject.AttrVal();
            }

            public AttrVal()
            {
            }

            internal void DisableExpression()
            {
            }

            internal static bool GetAnnotation()
            {
                return true;
            }

            internal static bool SetupAnnotation()
            {
                return true;
            }
        }

        [LicenseProvider(typeof(WorkerListenerStub))]
        private sealed class WriterVal
        {
            public string serializerVal;

            public WriterVal()
            {
            }

            internal void ReadExpression()
            {
            }

            static WriterVal()
            {
                BridgeListenerStub.PatchBase();
                // No condition here: a failed license throws during type initialization, and every
                // later access to WriterVal then fails with TypeInitializationException.
                LicenseManager.Validate(typeof(TokenPredicateObject.WriterVal));
            }

            internal static bool IncludeAnnotation()
            {
                return true;
            }

            internal static bool AwakeAnnotation()
            {
                return true;
            }
        }

        [LicenseProvider(typeof(WorkerListenerStub))]
        private sealed class RefVal
        {
            public string _ComposerVal;
            public DicInvocation.RulesInvocation _FactoryVal;

            public RefVal()
            {
            }

            internal void PushExpression()
            {
            }

            internal void PatchExpression()
            {
            }

            static RefVal()
            {
                BridgeListenerStub.PatchBase();
                // As in WriterVal, validation has no gate, so an unlicensed RefVal cannot be
                // initialized.
                LicenseManager.Validate(typeof(TokenPredicateObject.RefVal));
            }

            internal static bool ConnectAnnotation()
            {
                return true;
            }

            internal static bool RegisterAnnotation()
            {
                return true;
            }
        }
    }
}

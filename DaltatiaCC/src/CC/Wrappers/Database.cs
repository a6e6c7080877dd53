/*
 * Groups string key names into nested classes, each class holding one family built from a shared
 * prefix and a suffix: "McCB_(Elem1)_", "McCB_(Elem2)_", "McCB_(Elems)_", "McCm_" and the untagged
 * "McCB_". A key is reached by class and constant name. The identifiers do not echo the suffixes,
 * so the string value is the only thing that tells keys apart. Database and every nested class
 * also carry two parameterless static bool methods that read no state.
 */
namespace Daltatia.CC.Wrappers
{
  internal partial class Database
  {
    /// <summary>
    /// Takes nothing and returns true on every call. The same holds for SelectTag and for each bool
    /// method pair in the nested classes.
    /// </summary>
    internal static bool VerifyTag() => true;

    internal static bool SelectTag() => true;

    /// <summary>
    /// Thirty keys tagged (Elem1). ObjectImporterMap repeats the same thirty suffixes in the same
    /// order with (Elem2), so the two lists stay parallel only if a suffix is added, removed or
    /// renamed in both.
    /// </summary>
    public class GetterImporterMap
    {
      /// <summary>
      /// Because these are const, each value is copied into any assembly that reads it at compile
      /// time. A changed string reaches other assemblies only after they are rebuilt.
      /// </summary>
      public const string itemBridge = "McCB_(Elem1)_Category";
      public const string m_WriterBridge = "McCB_(Elem1)_Discipline_ID";
      public const string serializerBridge = "McCB_(Elem1)_FileName";
      public const string _RefBridge = "McCB_(Elem1)_ID";
      /// <summary>
      /// McCB_(Elem1)_ID and McCB_(Elem1)_ID# differ only by the trailing '#'. They are two
      /// separate keys, and any comparison must keep that character exactly.
      /// </summary>
      public const string composerBridge = "McCB_(Elem1)_ID#";
      public const string _FactoryBridge = "McCB_(Elem1)_Material";
      public const string _RoleBridge = "McCB_(Elem1)_Model";
      public const string watcherBridge = "McCB_(Elem1)_Type";
      public const string _FilterBridge = "McCB_(Elem1)_Group";
      /// <summary>
      /// Each nested class declares its own constant called Name with a different value, so Name
      /// must be qualified by its class. For example, GetterImporterMap.Name gives
      /// "McCB_(Elem1)_Name" while StatusBridge.Name gives "McCB_Name".
      /// </summary>
      public const string Name = "McCB_(Elem1)_Name";
      public const string m_RepositoryBridge = "McCB_(Elem1)_Level";
      public const string m_TaskBridge = "McCB_(Elem1)_Family";
      public const string m_PrototypeBridge = "McCB_(Elem1)_Workset";
      public const string _SystemBridge = "McCB_(Elem1)_BuiltInCategory";
      public const string _ClientBridge = "McCB_(Elem1)_Parent_Name";
      public const string containerBridge = "McCB_(Elem1)_Parent_Type";
      public const string m_MessageBridge = "McCB_(Elem1)_Parent_Family";
      public const string m_AuthenticationBridge = "McCB_(Elem1)_Parent_ID";
      public const string m_InstanceBridge = "McCB_(Elem1)_Width";
      public const string m_StateBridge = "McCB_(Elem1)_Height";
      public const string m_PublisherBridge = "McCB_(Elem1)_Size";
      public const string _MapperBridge = "McCB_(Elem1)_Thickness";
      public const string serverBridge = "McCB_(Elem1)_Design";
      public const string descriptorBridge = "McCB_(Elem1)_WorksetIsOpen";
      public const string poolBridge = "McCB_(Elem1)_PhaseIsValid";
      public const string _DefinitionBridge = "McCB_(Elem1)_PhaseCreated";
      public const string _TokenizerBridge = "McCB_(Elem1)_PhaseDemolished";
      public const string _EventBridge = "McCB_(Elem1)_SubType";
      public const string visitorBridge = "McCB_(Elem1)_Unique_ID";
      public const string creatorBridge = "McCB_(Elem1)_Solid_ID";

      /// <summary>
      /// Returns true whatever the state, like the other bool methods in this file.
      /// </summary>
      internal static bool CalculateFacade() => true;

      internal static bool CompareFacade() => true;
    }

    /// <summary>
    /// This class uses the (Elem2) tag with the GetterImporterMap suffixes. For example,
    /// m_SpecificationBridge is the (Elem2) counterpart of _RefBridge, and both end in _ID.
    /// </summary>
    public class ObjectImporterMap
    {
      public const string _RegistryBridge = "McCB_(Elem2)_Category";
      public const string _TemplateBridge = "McCB_(Elem2)_Discipline_ID";
      public const string infoBridge = "McCB_(Elem2)_FileName";
      public const string m_SpecificationBridge = "McCB_(Elem2)_ID";
      public const string proxyBridge = "McCB_(Elem2)_ID#";
      public const string m_ClassBridge = "McCB_(Elem2)_Material";
      public const string m_IssuerBridge = "McCB_(Elem2)_Model";
      public const string consumerBridge = "McCB_(Elem2)_Type";
      public const string m_SetterBridge = "McCB_(Elem2)_Group";
      public const string Name = "McCB_(Elem2)_Name";
      public const string m_ProcessBridge = "McCB_(Elem2)_Level";
      public const string m_ParamsBridge = "McCB_(Elem2)_Family";
      public const string m_AdvisorBridge = "McCB_(Elem2)_Workset";
      public const string _ProducerBridge = "McCB_(Elem2)_BuiltInCategory";
      public const string m_DispatcherBridge = "McCB_(Elem2)_Parent_Name";
      public const string codeBridge = "McCB_(Elem2)_Parent_Type";
      public const string proccesorBridge = "McCB_(Elem2)_Parent_Family";
      public const string m_RuleBridge = "McCB_(Elem2)_Parent_ID";
      public const string m_PolicyBridge = "McCB_(Elem2)_Width";
      public const string m_IdentifierBridge = "McCB_(Elem2)_Height";
      public const string algoBridge = "McCB_(Elem2)_Size";
      public const string _CallbackBridge = "McCB_(Elem2)_Thickness";
      public const string mockBridge = "McCB_(Elem2)_Design";
      public const string m_InterpreterBridge = "McCB_(Elem2)_WorksetIsOpen";
      public const string iteratorBridge = "McCB_(Elem2)_PhaseIsValid";
      public const string contextBridge = "McCB_(Elem2)_PhaseCreated";
      public const string strategyBridge = "McCB_(Elem2)_PhaseDemolished";
      public const string m_ProductBridge = "McCB_(Elem2)_SubType";
      public const string _HelperBridge = "McCB_(Elem2)_Unique_ID";
      public const string _ConfigurationBridge = "McCB_(Elem2)_Solid_ID";

      internal static bool VisitFacade() => true;

      internal static bool ConcatFacade() => true;
    }

    /// <summary>
    /// Fourteen (Elems) keys covering only the identity and grouping suffixes. It has no ID#, no
    /// Parent_ keys, no dimension, phase, design or solid keys, but it keeps SubType.
    /// </summary>
    public class ExporterExceptionPolicy
    {
      public const string accountBridge = "McCB_(Elems)_Category";
      public const string _InitializerBridge = "McCB_(Elems)_Discipline_ID";
      public const string stubBridge = "McCB_(Elems)_FileName";
      public const string _ObserverBridge = "McCB_(Elems)_ID";
      public const string annotationBridge = "McCB_(Elems)_Material";
      public const string paramBridge = "McCB_(Elems)_Model";
      public const string getterBridge = "McCB_(Elems)_Type";
      public const string objectBridge = "McCB_(Elems)_Group";
      public const string Name = "McCB_(Elems)_Name";
      public const string m_TestsBridge = "McCB_(Elems)_Level";
      public const string m_MerchantBridge = "McCB_(Elems)_Family";
      public const string _UtilsBridge = "McCB_(Elems)_Workset";
      public const string m_PrinterBridge = "McCB_(Elems)_BuiltInCategory";
      public const string _CustomerBridge = "McCB_(Elems)_SubType";

      internal static bool EnableFacade() => true;

      internal static bool InterruptFacade() => true;
    }

    /// <summary>
    /// Sixteen keys with the bare McCm_ prefix and no element tag. Unlike the (Elem1) and (Elem2)
    /// lists, it has no Material key, yet it carries PhaseCreated, PhaseDemolished, Design and
    /// Unique_ID.
    /// </summary>
    public class SchemaPredicateObject
    {
      public const string m_PropertyBridge = "McCm_Category";
      public const string m_ServiceBridge = "McCm_Discipline_ID";
      public const string requestBridge = "McCm_FileName";
      public const string m_InterceptorBridge = "McCm_ID";
      public const string _TagBridge = "McCm_Model";
      public const string m_RecordBridge = "McCm_Type";
      public const string exporterBridge = "McCm_Group";
      public const string Name = "McCm_Name";
      public const string dicBridge = "McCm_Level";
      public const string _WrapperBridge = "McCm_Family";
      public const string _ComparatorBridge = "McCm_Workset";
      public const string _ConfigBridge = "McCm_BuiltInCategory";
      public const string collectionBridge = "McCm_PhaseCreated";
      public const string _FacadeBridge = "McCm_PhaseDemolished";
      public const string broadcasterBridge = "McCm_Design";
      public const string _AdapterBridge = "McCm_Unique_ID";

      internal static bool ForgotFacade() => true;

      internal static bool PrintFacade() => true;
    }

    /// <summary>
    /// Thirty keys with the untagged McCB_ prefix. Width, Height and Level here are distinct from
    /// the tagged keys with the same suffix, because the tag is part of the string: "McCB_Width"
    /// never equals "McCB_(Elem1)_Width".
    /// </summary>
    public class StatusBridge
    {
      public const string _ConnectionBridge = "McCB_Discipline_ID";
      public const string _MappingBridge = "McCB_FileName";
      public const string _RulesBridge = "McCB_ID";
      public const string m_ParserBridge = "McCB_Type";
      public const string m_ModelBridge = "McCB_XYZ";
      public const string errorBridge = "McCB_Solid_ID";
      public const string readerBridge = "McCB_GridVertex";
      /// <summary>
      /// Create, Update and Status each have one date key and one separate time key.
      /// </summary>
      public const string m_StructBridge = "McCB_Date_Create";
      public const string _ProcBridge = "McCB_Time_Create";
      public const string managerWorker = "McCB_Date_Update";
      public const string _ImporterWorker = "McCB_Time_Update";
      public const string bridgeWorker = "McCB_Date_Status";
      public const string m_WorkerWorker = "McCB_Time_Status";
      public const string _SingletonWorker = "McCB_Exclude";
      public const string m_QueueWorker = "McCB_Checked";
      public const string _FieldWorker = "McCB_Warning";
      /// <summary>
      /// Warning/Warning_ID here, like Group/Group_ID and SolutionWarning/SolutionWarning_ID below,
      /// pair a value key with an _ID key.
      /// </summary>
      public const string _ExceptionWorker = "McCB_Warning_ID";
      public const string m_ValWorker = "McCB_Status";
      public const string m_ResolverWorker = "McCB_Length";
      public const string _RegWorker = "McCB_Width";
      public const string m_InvocationWorker = "McCB_Height";
      public const string _GlobalWorker = "McCB_Level";
      public const string Name = "McCB_Name";
      public const string m_PredicateWorker = "McCB_Group";
      public const string _ListenerWorker = "McCB_Group_ID";
      public const string m_CandidateWorker = "McCB_SolutionWarning";
      public const string threadWorker = "McCB_SolutionWarning_ID";
      public const string pageWorker = "McCB_Solution_ID";
      public const string methodWorker = "McCB_Solution";
      public const string _ParameterWorker = "McCB_Volume";

      /// <summary>
      /// Both methods return true unconditionally and take no input.
      /// </summary>
      internal static bool ChangeFacade() => true;

      internal static bool CheckFacade() => true;
    }
  }
}

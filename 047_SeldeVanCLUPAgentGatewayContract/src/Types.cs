/*
 * Defines the messages, data types, enums and service contract that WCF peers exchange with the
 * agent gateway. The classes hold no logic: every property only reads or writes its backing field.
 * Their serialization attributes decide the XML element names, namespace, member order and which
 * elements are required. Message contracts form the operation bodies and nest data contracts
 * inside them. For example, GetHistoryResponse carries a History whose Events list holds
 * HistoryEvent items, and RegisterTrackWithVersionProviderRequest carries a KeyValuePairList of
 * KeyValuePair entries. Changing any Name, Value, WrapperName, Action or Order string changes what
 * goes on the wire, and breaks peers that use the current strings; renaming only the C#
 * identifiers does not.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Message Contracts


    #region SetProxyRequest
    /// <summary>
    /// Because IsWrapped is true, the three body members travel inside one wrapper element named
    /// SetProxyRequest instead of as separate top-level body parts. No member sets Order, so WCF
    /// writes them alphabetically (IsProxyEnabled, ProxyPassword, ProxyUserId), not in declaration
    /// order.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = true, WrapperName = "SetProxyRequest", WrapperNamespace = "http://torronix.net/clup")]
    public class SetProxyRequest
    {
        
        private bool isProxyEnabled;
        
        private string proxyUserId;
        
        private string proxyPassword;

        /// <summary>
        /// The flag and the two credential strings are independent here: setting IsProxyEnabled to
        /// false neither clears nor suppresses ProxyUserId and ProxyPassword, so whatever they hold
        /// is still part of the message.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "IsProxyEnabled")]
        public bool IsProxyEnabled
        {
            get
            {
                return this.isProxyEnabled;
            }
            set
            {
                this.isProxyEnabled = value;
            }
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "ProxyUserId")]
        public string ProxyUserId
        {
            get
            {
                return this.proxyUserId;
            }
            set
            {
                this.proxyUserId = value;
            }
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "ProxyPassword")]
        public string ProxyPassword
        {
            get
            {
                return this.proxyPassword;
            }
            set
            {
                this.proxyPassword = value;
            }
        }
    }
    #endregion

    #region SetTestModeRequest
    /// <summary>
    /// With IsWrapped false no wrapper element is written, so the single TestMode element sits
    /// directly in the message body. The Name and Namespace on the member alone identify it.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class SetTestModeRequest
    {
        
        private PublishedTypeEnum testMode;

        /// <summary>
        /// The whole message is this one enum value. Like every enum handled by the data contract
        /// serializer, it goes on the wire as a member name string rather than as its number.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "TestMode")]
        public PublishedTypeEnum TestMode
        {
            get
            {
                return this.testMode;
            }
            set
            {
                this.testMode = value;
            }
        }
    }
    #endregion

    #region StartActivateMainPackagesRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class StartActivateMainPackagesRequest
    {
        
        private System.Collections.Generic.List<string> trackNames;

        /// <summary>
        /// A null list and an empty list serialize differently, as a nil element versus an element
        /// with no items, so the two cases stay distinct after deserialization. Nothing here
        /// rejects duplicate or blank track names.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "TrackNames")]
        public System.Collections.Generic.List<string> TrackNames
        {
            get
            {
                return this.trackNames;
            }
            set
            {
                this.trackNames = value;
            }
        }
    }
    #endregion

    #endregion

    #region Datacontracts
    /// <summary>
    /// Describes that some settings have an invalid value.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="InvalidSettings")]
	public class InvalidSettings
	{
        
        private string message;
        
        private string elementName;

		/// <summary>
		/// Both members are optional (IsRequired false), so a peer may omit either element and the
		/// property is left null. Order 0 and 1 place Message before ElementName in the XML.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Message", IsRequired=false, Order=0)]
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}

		/// <summary>
		/// ElementName is a plain string carried as given; nothing in this type ties it to a real
		/// member of any settings class.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="ElementName", IsRequired=false, Order=1)]
		public string ElementName
		{
			get
			{
				return this.elementName;
			}
			set
			{
				this.elementName = value;
			}
		}
	}

    /// <summary>
    /// Describes a key-value pair.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="KeyValuePair")]
	public class KeyValuePair
	{
        
        private string key;
        
        private object oValue;

		/// <summary>
		/// Key and Value are both required, so an incoming entry lacking either element fails
		/// deserialization. A null set here is still written, as a nil element, so it is not
		/// dropped.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Key", IsRequired=true, Order=0)]
		public string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		/// <summary>
		/// Declared as object, so the serializer records the runtime type next to the value.
		/// Primitives such as string, int or bool need nothing more, but any other runtime type
		/// must be known to the serializer or writing the entry fails.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Value", IsRequired=true, Order=1)]
		public object Value
		{
			get
			{
				return this.oValue;
			}
			set
			{
				this.oValue = value;
			}
		}
	}

    /// <summary>
    /// Defines a generic list type.
    /// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://torronix.net/clup", ItemName="KeyValuePairList")]
	public class KeyValuePairList : System.Collections.Generic.List<KeyValuePair>
	{
	}

    /// <summary>
    /// Describes an application log event.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "LogEvent")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.LogTypeEnum))]
    public class LogEvent
    {
        
        private LogTypeEnum logType;
        
        private string operationName;
        
        private string text;
        
        private string exceptionType;
        
        private string exceptionMessage;
        
        private string exceptionCallStack;

        /// <summary>
        /// Order 0 to 5 fixes the element sequence, and the first four members (LogType,
        /// OperationName, Text, ExceptionType) are required. An incoming LogEvent missing any of
        /// them fails deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "LogType", IsRequired = true, Order = 0)]
        public LogTypeEnum LogType
        {
            get
            {
                return this.logType;
            }
            set
            {
                this.logType = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "OperationName", IsRequired = true, Order = 1)]
        public string OperationName
        {
            get
            {
                return this.operationName;
            }
            set
            {
                this.operationName = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Text", IsRequired = true, Order = 2)]
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// ExceptionType is required although the two members after it are not, so even an event
        /// that describes no exception must carry an ExceptionType element. Leaving the property
        /// null sends a nil element, which counts as present.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ExceptionType", IsRequired = true, Order = 3)]
        public string ExceptionType
        {
            get
            {
                return this.exceptionType;
            }
            set
            {
                this.exceptionType = value;
            }
        }

        /// <summary>
        /// Optional: when a peer omits this element or ExceptionCallStack, the property stays null
        /// after deserialization rather than becoming an empty string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ExceptionMessage", IsRequired = false, Order = 4)]
        public string ExceptionMessage
        {
            get
            {
                return this.exceptionMessage;
            }
            set
            {
                this.exceptionMessage = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ExceptionCallStack", IsRequired = false, Order = 5)]
        public string ExceptionCallStack
        {
            get
            {
                return this.exceptionCallStack;
            }
            set
            {
                this.exceptionCallStack = value;
            }
        }
    }


    /// <summary>
    /// The Console is not running and cannot be started
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="NoRunningConsole")]
	public class NoRunningConsole
	{
        
        private string message;

		[System.Runtime.Serialization.DataMemberAttribute(Name="Message", IsRequired=false, Order=0)]
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
	}

    #region RegisterTrackWithVersionProviderRequest
    /// <summary>
    /// The ten body members sit in one wrapper element, and since none sets Order they are written
    /// alphabetically, from ApplicationGroup first to VersionProviderTypeName last. Adding a member
    /// can therefore shift the position of others in the XML even though their names stay the same.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName = "RegisterTrackWithVersionProviderRequest", 
		WrapperNamespace = "http://torronix.net/clup")]
    public class RegisterTrackWithVersionProviderRequest
	{
		
		private string trackName;
		
		private string fileCopyPath;
		
		private string versionProviderTypeName;
		
		private string versionProviderAssemblyName;
		
		private KeyValuePairList versionProviderParameters;
		
		private bool isInstalled;
		
		private bool isHidden;
		
		private bool isAutomaticDownload;
		
		private string applicationGroup;

		private bool minimizeUacPrompts;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "TrackName")]
		public string TrackName
		{
			get
			{
				return this.trackName;
			}
			set
			{
				this.trackName = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "FileCopyPath")]
		public string FileCopyPath
		{
			get
			{
				return this.fileCopyPath;
			}
			set
			{
				this.fileCopyPath = value;
			}
		}

		/// <summary>
		/// VersionProviderTypeName and VersionProviderAssemblyName are carried exactly as set; no
		/// member here validates, trims or combines them.
		/// </summary>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "VersionProviderTypeName")]
		public string VersionProviderTypeName
		{
			get
			{
				return this.versionProviderTypeName;
			}
			set
			{
				this.versionProviderTypeName = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "VersionProviderAssemblyName")]
		public string VersionProviderAssemblyName
		{
			get
			{
				return this.versionProviderAssemblyName;
			}
			set
			{
				this.versionProviderAssemblyName = value;
			}
		}

		/// <summary>
		/// Every Value inside this list is typed object, so each parameter's runtime type must be
		/// one the serializer knows (see KeyValuePair.Value). One unknown type makes the whole
		/// request fail to serialize.
		/// </summary>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "VersionProviderParameters")]
		public KeyValuePairList VersionProviderParameters
		{
			get
			{
				return this.versionProviderParameters;
			}
			set
			{
				this.versionProviderParameters = value;
			}
		}

		/// <summary>
		/// IsInstalled, IsHidden, IsAutomaticDownload and MinimizeUacPrompts are non-nullable
		/// bools, so a flag the caller never set is sent as false. The message cannot tell "not
		/// specified" from false.
		/// </summary>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "IsInstalled")]
		public bool IsInstalled
		{
			get
			{
				return this.isInstalled;
			}
			set
			{
				this.isInstalled = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "IsHidden")]
		public bool IsHidden
		{
			get
			{
				return this.isHidden;
			}
			set
			{
				this.isHidden = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "IsAutomaticDownload")]
		public bool IsAutomaticDownload
		{
			get
			{
				return this.isAutomaticDownload;
			}
			set
			{
				this.isAutomaticDownload = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "ApplicationGroup")]
		public string ApplicationGroup
		{
			get
			{
				return this.applicationGroup;
			}
			set
			{
				this.applicationGroup = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "MinimizeUacPrompts")]
		public bool MinimizeUacPrompts
		{
			get
			{
				return this.minimizeUacPrompts;
			}
			set
			{
				this.minimizeUacPrompts = value;
			}
		}
	}
    #endregion

    #region ReportConsoleLanguagesRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class ReportConsoleLanguagesRequest
    {
        
        private System.Collections.Generic.List<string> languageCodes;

        /// <summary>
        /// Codes are plain strings with no format check here; duplicates, empty entries and list
        /// order pass through unchanged.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "LanguageCodes")]
        public System.Collections.Generic.List<string> LanguageCodes
        {
            get
            {
                return this.languageCodes;
            }
            set
            {
                this.languageCodes = value;
            }
        }
    }
    #endregion

    #region SetAgentSettingsRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class SetAgentSettingsRequest
    {
        
        private AgentSettings agentSettings;

        /// <summary>
        /// Unwrapped with a single part, so the body is just the AgentSettings element. The same
        /// AgentSettings type also travels inside Settings, where it is required.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "AgentSettings")]
        public AgentSettings AgentSettings
        {
            get
            {
                return this.agentSettings;
            }
            set
            {
                this.agentSettings = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Contains settings for both the CLUP Agent and the users.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="Settings")]
	public class Settings
	{
        
        private UserSettings userSettings;
        
        private AgentSettings agentSettings;
        
        private bool isLocked;

		/// <summary>
		/// All three members are required, so a Settings on the wire lacking UserSettings,
		/// AgentSettings or IsLocked fails deserialization. A null object is still accepted when it
		/// arrives as a nil element.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="UserSettings", IsRequired=true, Order=0)]
		public UserSettings UserSettings
		{
			get
			{
				return this.userSettings;
			}
			set
			{
				this.userSettings = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="AgentSettings", IsRequired=true, Order=1)]
		public AgentSettings AgentSettings
		{
			get
			{
				return this.agentSettings;
			}
			set
			{
				this.agentSettings = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="IsLocked", IsRequired=true, Order=2)]
		public bool IsLocked
		{
			get
			{
				return this.isLocked;
			}
			set
			{
				this.isLocked = value;
			}
		}
	}

    #region SetUserDefaultSettingsRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class SetUserDefaultSettingsRequest
    {
        
        private UserSettings defaultSettings;

        /// <summary>
        /// Uses the same UserSettings type as SetUserSettingsRequest. Apart from the operation
        /// itself, only the body element name (DefaultSettings versus UserSettings) tells the two
        /// payloads apart.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "DefaultSettings")]
        public UserSettings DefaultSettings
        {
            get
            {
                return this.defaultSettings;
            }
            set
            {
                this.defaultSettings = value;
            }
        }
    }
    #endregion

    #region SetUserSettingsRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class SetUserSettingsRequest
    {
        
        private UserSettings userSettings;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "UserSettings")]
        public UserSettings UserSettings
        {
            get
            {
                return this.userSettings;
            }
            set
            {
                this.userSettings = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Used when a track is already registered
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="TrackAlreadyRegistered")]
	public class TrackAlreadyRegistered
	{
        
        private string message;
        
        private string trackName;

		/// <summary>
		/// Same layout as TrackNotRegistered: an optional Message, then an optional TrackName, each
		/// left null when absent. On the wire only the data contract Name, not the shape,
		/// distinguishes the two types.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Message", IsRequired=false, Order=0)]
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="TrackName", IsRequired=false, Order=1)]
		public string TrackName
		{
			get
			{
				return this.trackName;
			}
			set
			{
				this.trackName = value;
			}
		}
	}

    /// <summary>
    /// Describes the error that occurs when the track has not been registered.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="TrackNotRegistered")]
	public class TrackNotRegistered
	{
        
        private string message;
        
        private string trackName;

		[System.Runtime.Serialization.DataMemberAttribute(Name="Message", IsRequired=false, Order=0)]
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}

		/// <summary>
		/// Optional like Message, so an instance that names no track deserializes with TrackName
		/// null.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="TrackName", IsRequired=false, Order=1)]
		public string TrackName
		{
			get
			{
				return this.trackName;
			}
			set
			{
				this.trackName = value;
			}
		}
	}

    /// <summary>
    /// Wrapped like RegisterTrackWithVersionProviderRequest and reusing its TrackName and
    /// ApplicationGroup element names and namespace, so both messages carry that pair under
    /// identical element names. With no Order set, ApplicationGroup is written before TrackName.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName = "UnregisterTrackRequest", 
		WrapperNamespace = "http://torronix.net/clup")]
    public class UnregisterTrackRequest
	{
		private string trackName;
		private string applicationGroup;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "TrackName")]
		public string TrackName
		{
			get
			{
				return this.trackName;
			}
			set
			{
				this.trackName = value;
			}
		}

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "ApplicationGroup")]
		public string ApplicationGroup
		{
			get
			{
				return this.applicationGroup;
			}
			set
			{
				this.applicationGroup = value;
			}
		}
	}

    /// <summary>
    /// Describes a reference to an update.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="UpdateReference")]
	public class UpdateReference
	{
        
        private int updateId;

		/// <summary>
		/// Required int, so a missing UpdateId element fails deserialization instead of silently
		/// becoming 0. An explicit 0 is accepted like any other value.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="UpdateId", IsRequired=true, Order=0)]
		public int UpdateId
		{
			get
			{
				return this.updateId;
			}
			set
			{
				this.updateId = value;
			}
		}
	}

    /// <summary>
    /// Defines a generic list type.
    /// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://torronix.net/clup", ItemName="UpdateReferenceList")]
	public class UpdateReferenceList : System.Collections.Generic.List<UpdateReference>
	{
	}

    /// <summary>
    /// General settings for end-users.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="UserSettings")]
	public class UserSettings
	{
        
        /// <summary>
        /// The data contract serializer creates instances without running constructors or field
        /// initializers, so a default placed on these fields would not apply to deserialized
        /// objects. Absent optional elements leave them null.
        /// </summary>
        private string cultureName;
        
        /// <summary>
        /// Nullable, so the value can be true, false or null. Null is written as a nil element, and
        /// an incoming message that omits the element also yields null because IsRequired is false.
        /// </summary>
        private System.Nullable<bool> settingsWarningSupressed;
        
        private System.Nullable<bool> manualActivationWarningSupressed;

        /// <summary>
        /// For example, fr-FR.
        /// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="CultureName", IsRequired=false, Order=0)]
		public string CultureName
		{
			get
			{
				return this.cultureName;
			}
			set
			{
				this.cultureName = value;
			}
		}

		/// <summary>
		/// Order 1 and 2 put the two warning flags after CultureName, and any of the three members
		/// may be missing from an incoming message.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="SettingsWarningSupressed", IsRequired=false, Order=1)]
		public System.Nullable<bool> SettingsWarningSupressed
		{
			get
			{
				return this.settingsWarningSupressed;
			}
			set
			{
				this.settingsWarningSupressed = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="ManualActivationWarningSupressed", IsRequired=false, Order=2)]
		public System.Nullable<bool> ManualActivationWarningSupressed
		{
			get
			{
				return this.manualActivationWarningSupressed;
			}
			set
			{
				this.manualActivationWarningSupressed = value;
			}
		}
	}

    #region DownloadActivateUpdatesRequest
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class DownloadActivateUpdatesRequest
    {
        private UpdateReferenceList updateList;

        /// <summary>
        /// Each UpdateReference requires its UpdateId, so a single entry without one fails the
        /// whole message. The list itself may be empty or null, and nothing here removes duplicate
        /// ids.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "UpdateList")]
        public UpdateReferenceList UpdateList
        {
            get
            {
                return this.updateList;
            }
            set
            {
                this.updateList = value;
            }
        }
    }
    #endregion

    #region GetHistoryResponse
    /// <summary>
    /// Unwrapped with two body parts, so History and Paging appear side by side directly in the
    /// body. Neither sets Order, so they are written alphabetically, History first.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class GetHistoryResponse
    {        
        private History history;

        private HistoryPagingDetailsResponse paging;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "History")]
        public History History
        {
            get
            {
                return this.history;
            }
            set
            {
                this.history = value;
            }
        }

        /// <summary>
        /// Paging sits beside History rather than inside it, so a History object on its own carries
        /// only events and no paging information.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://torronix.net/clup", Name = "Paging")]
        public HistoryPagingDetailsResponse Paging
        {
            get
            {
                return this.paging;
            }
            set
            {
                this.paging = value;
            }
        }
    }
    #endregion

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "History")]
    public class History
    {
        private System.Collections.Generic.List<HistoryEvent> events;

        /// <summary>
        /// Events is required, so a History received without an Events element fails
        /// deserialization. An empty history has to arrive as an empty list or a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "Events", IsRequired = true, Order = 0)]
        public System.Collections.Generic.List<HistoryEvent> Events
        {
            get
            {
                return this.events;
            }
            set
            {
                this.events = value;
            }
        }
    }


    /// <summary>
    /// Defines a history event which identifies which track (by trackName) had what activity with what update (updateName)
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "HistoryEvent")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.ActivityEnum))]
    public class HistoryEvent
    {
        private System.DateTime time;

        private ActivityEnum activity;

        private string trackName;

        private string updateName;

        /// <summary>
        /// All four members are required, so every event on the wire must carry Time, Activity,
        /// TrackName and UpdateName, in that order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "Time", IsRequired = true, Order = 0)]
        public System.DateTime Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "Activity", IsRequired = true, Order = 1)]
        public ActivityEnum Activity
        {
            get
            {
                return this.activity;
            }
            set
            {
                this.activity = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "TrackName", IsRequired = true, Order = 2)]
        public string TrackName
        {
            get
            {
                return this.trackName;
            }
            set
            {
                this.trackName = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "UpdateName", IsRequired = true, Order = 3)]
        public string UpdateName
        {
            get
            {
                return this.updateName;
            }
            set
            {
                this.updateName = value;
            }
        }

    }

    /// <summary>
    /// Describes an unknown, internal error which can't be fixed by externals.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="UnknownError")]
	public class UnknownError
	{
        
        private string message;

		/// <summary>
		/// UnknownError is the detail type named in the FaultContract of all six IActivator
		/// operations, so its shape is what a client reads from a typed UnknownError fault. Message
		/// is optional and may arrive null.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Message", IsRequired=false, Order=0)]
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
	}


    /// <summary>
    /// Defines which part of the screen the popup window should appear at.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="ActivationControlLocationEnum")]
	public enum ActivationControlLocationEnum {
        
		/// <summary>
		/// Enum members travel as their EnumMember Value strings, not as the numbers 0 to 2, so the
		/// Value text must match on both ends. A number that matches no declared member cannot be
		/// serialized.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="Top")]
		Top = 0,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="Middle")]
		Middle = 1,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="Bottom")]
		Bottom = 2,
	}

    /// <summary>
    /// Activities are numbered 0 to 3 here, whereas HistoryActivityFilteringEnum gives the same
    /// four activities the bits 1, 2, 4 and 8. A plain cast between the two would turn
    /// DownloadFailed (1) into the DownloadCompleted bit (1); relating them takes the name or 1
    /// &lt;&lt; value (e.g. ActivationCompleted 2 becomes 4).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "ActivityEnum")]
    public enum ActivityEnum
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "DownloadCompleted")]
        DownloadCompleted = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "DownloadFailed")]
        DownloadFailed = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationCompleted")]
        ActivationCompleted = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationFailed")]
        ActivationFailed = 3,
    }


    #region AgentStatusEnum
	/// <summary>
	/// Marked as flags with one bit per state, so states can be combined: Downloading | Activating
	/// is 4 + 8 = 12. The serializer writes such a combination as the Value strings of the set
	/// members. No member has the value 0, so a default-initialized status matches none of the
	/// names.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="AgentStatusEnum")]
    [System.Flags]
	public enum AgentStatusEnum
    {
        
        /// <summary>
        /// The agent is idle and can start new work.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Idle")]
        Idle = 1,

        /// <summary>
        /// The agent is checking for updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "CheckingForUpdates")]
        CheckingForUpdates = 2,

        /// <summary>
        /// The agent is performing a download operation.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Downloading")]
        Downloading = 4,

        /// <summary>
        /// The agent is performing an activation operation.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Activating")]
        Activating = 8,
    }
    #endregion

    /// <summary>
    /// This ENUM is used to specify the activation button configuration
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "ApplyKindEnum")]
    public enum ApplyKindEnum
    {
        /// <summary>
        /// Retry button
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Retry")]
        Retry = 0,

        /// <summary>
        /// Cancel button
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Cancel")]
        Cancel = 1,

        /// <summary>
        /// Yes button
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Yes")]
        Yes = 2,

        /// <summary>
        /// No button
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "No")]
        No = 3,

        /// <summary>
        /// Ok button
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Ok")]
        Ok = 4,
    }

    #region ClupCredentialOptionEnum
	/// <summary>
	/// Plain, non-flags values 0 to 2, so exactly one option applies at a time. An unset field of
	/// this type holds 0, which is NeverIgnore.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="ClupCredentialOptionEnum")]
	public enum ClupCredentialOptionEnum {
        
		[System.Runtime.Serialization.EnumMemberAttribute(Value="NeverIgnore")]
		NeverIgnore = 0,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="IgnoreWhenEmpty")]
		IgnoreWhenEmpty = 1,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="IgnoreWhenEmptySaveCurrent")]
		IgnoreWhenEmptySaveCurrent = 2,
	}
    #endregion

    #region ConnectionTestOptionEnum
    /// <summary>
    /// Information describing when and how to test the network communication channel at the CTC-gateway.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="ConnectionTestOptionEnum")]
	public enum ConnectionTestOptionEnum {

        /// <summary>
        /// No network test shall be performed at the CTC-gateway.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="Ignore")]
		Ignore = 0,

        /// <summary>
        /// Use the system information gathered by Microsoft CLR to verify that all is well.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="System")]
		System = 1,

        /// <summary>
        /// Open the Console application to test register RPC-gateway network connection communication.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="Console")]
		Console = 2,

        /// <summary>
        /// A System test shall only be performed if there were any pending CLR network status request.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="SystemWhenPending")]
		SystemWhenPending = 3,

		/// <summary>
		/// Numbered 4, between SystemWhenPending (3) and SystemWhenUsedThenConsole (5). Since
		/// messages carry the Value string, renumbering these members affects only in-process
		/// comparisons and casts, not the wire.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="SystemWhenUsedOtherwiseConsole")]
		SystemWhenUsedOtherwiseConsole = 4,

        /// <summary>
        /// A System test shall only be performed if there were any CLR network status request, otherwise use Console. Perform a Console test afterwards regardless of outcome.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="SystemWhenUsedThenConsole")]
		SystemWhenUsedThenConsole = 5,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="SystemWhenPendingOtherwiseConsole")]
		SystemWhenPendingOtherwiseConsole = 6,

        /// <summary>
        /// A System test shall only be performed if there were any pending CLR network status request, otherwise use Console. Perform a Console test afterwards regardless of outcome.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="SystemWhenPendingThenConsole")]
		SystemWhenPendingThenConsole = 7,
	}
    #endregion

    /// <summary>
    /// Values run contiguously from 0 to 12 without flags, so each value names exactly one popup
    /// kind. Code that stores or compares the number rather than the name depends on these
    /// assignments staying fixed.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://torronix.net/clup", Name = "DisplayInfoKindEnum")]
    public enum DisplayInfoKindEnum
    {
        /// <summary>
        /// A popup indicating that the agent is testing the network connection to the RPC-gateway.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "TestingConnection")]
        TestingConnection = 0,

        /// <summary>
        /// A popup indicating the agent is checking for updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "CheckingForUpdates")]
        CheckingForUpdates = 1,

        /// <summary>
        /// A popup indicating new updates where found.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "NewUpdatesFound")]
        NewUpdatesFound = 2,

        /// <summary>
        /// A popup error indicating that an error occured while checking for updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "CheckForUpdatesFailed")]
        CheckForUpdatesFailed = 3,

        /// <summary>
        /// A popup indicating updates are ready for activation (after download).
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UpdatesReady")]
        UpdatesReady = 4,

        /// <summary>
        /// A popup indicating the client is starting downloading updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "StartingDownload")]
        StartingDownload = 5,

        /// <summary>
        /// A popup indicating the client is downloading updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "Downloading")]
        Downloading = 6,

        /// <summary>
        /// A popup indicating an error occured while downloading updates.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "DownloadFailed")]
        DownloadFailed = 7,

        /// <summary>
        /// A popup reminding the user to activate updates after update ready
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UpdatesReadyReminder")]
        UpdatesReadyReminder = 8,

        /// <summary>
        /// A popup indicating an activation has been comenced.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationStarted")]
        ActivationStarted = 9,

        /// <summary>
        /// A popup indiating an activation has completed successfully.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationCompleted")]
        ActivationCompleted = 10,

        /// <summary>
        /// A popup indicating an error has occured during activation.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationFailed")]
        ActivationFailed = 11,

        /// <summary>
        /// A popup indicating no new updates were found.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "NoUpdatesFound")]
        NoUpdatesFound = 12,
    }


    #region DownloadStatusEnum
    /// <summary>
    /// Describes the current status of an individual download.
    /// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="DownloadStatusEnum")]
	public enum DownloadStatusEnum {

        /// <summary>
        /// The update is currently downloading.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="Downloading")]
		Downloading = 0,

        /// <summary>
        /// The downloaded update is verifying its checksum.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="VerifyingChecksum")]
		VerifyingChecksum = 1,

        /// <summary>
        /// The downloaded update is verified and ready for activation.
        /// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute(Value="Ready")]
		Ready = 2,
	}
    #endregion

    #region HistoryActivityFilteringEnum
	/// <summary>
	/// Flags with one bit per activity, so a single filter can select several activities at once:
	/// DownloadFailed | ActivationFailed is 2 + 8 = 10.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="HistoryActivityFilteringEnum")]
    [System.Flags]
    public enum HistoryActivityFilteringEnum
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "DownloadCompleted")]
        DownloadCompleted = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "DownloadFailed")]
        DownloadFailed = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationCompleted")]
        ActivationCompleted = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = "ActivationFailed")]
        ActivationFailed = 8,

        /// <summary>
        /// All is 15 = 1 + 2 + 4 + 8, the union of the four activity bits. A further bit such as 16
        /// would fall outside All unless this value is raised with it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "All")]
        All = 15,
    }
    #endregion

    #region HistorySortingEnum
	/// <summary>
	/// Non-flags, so a request picks exactly one direction. An unset field of this type holds 0,
	/// which is AscendingByDate.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="HistorySortingEnum")]
	public enum HistorySortingEnum {
        
		[System.Runtime.Serialization.EnumMemberAttribute(Value="AscendingByDate")]
		AscendingByDate = 0,

		[System.Runtime.Serialization.EnumMemberAttribute(Value="DescendingByDate")]
		DescendingByDate = 1,
	}
    #endregion

    #endregion

    #region Interfaces


    #region IActivator
    /// <summary>
    /// The service contracts for external WCF clients to the agent gateway.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://torronix.net/clup", Name = "IActivator", SessionMode = System.ServiceModel.SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IActivator
    {

        /// <summary>
        /// A method for keeping an established WCF channel alive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/Ping", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void Ping();

        /// <summary>
        /// Instructs the client to display the activation controls (Activate, Cancel).
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/DisplayActivationControls", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void DisplayActivationControls(SeldeVan.CLUP.Agent.Gateway.Contract.DisplayActivationControlsRequest request);

        /// <summary>
        /// Instructs the client to display the activation label.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/DisplayActivationLabel", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void DisplayActivationLabel(SeldeVan.CLUP.Agent.Gateway.Contract.DisplayActivationLabelRequest request);

        /// <summary>
        /// Instructs the client to display the activation progress bar.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/DisplayActivationProgressBar", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void DisplayActivationProgressBar(SeldeVan.CLUP.Agent.Gateway.Contract.DisplayActivationProgressBarRequest request);

        /// <summary>
        /// Instructs the client to display a dialog of request kind
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/DisplayRequest", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void DisplayRequest(SeldeVan.CLUP.Agent.Gateway.Contract.DisplayApplyRequest request);

        /// <summary>
        /// ApplyRequest takes the same DisplayApplyRequest type as DisplayRequest, and the
        /// dispatcher tells the two apart only by their Action strings. Those strings must
        /// therefore stay distinct and identical on client and service. Like the other five
        /// operations it is request-reply, not one-way, so the caller waits for completion and can
        /// receive a typed MissingClientInformation or UnknownError fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://torronix.net/clup/ClientActivator/ApplyRequest", ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void ApplyRequest(SeldeVan.CLUP.Agent.Gateway.Contract.DisplayApplyRequest request);
    }
    #endregion

    #endregion
}
#pragma warning restore 1591
